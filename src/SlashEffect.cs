/*
 * Shows slashEffect while the mouse is held, but only if the press began with bombs in the field.
 * Each frame it follows the pointer's world position with z set to 0.
 */
using UnityEngine;

public class SlashEffect : MonoBehaviour
{
	public GameObject slashEffect;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.GetMouseButtonDown(0))
		{
			if(LevelManagement.GetInstance().Bombs_In_Field)
				slashEffect.SetActive(true);
		}
		else
		if(Input.GetMouseButtonUp(0))
		{
			slashEffect.SetActive(false);
		}
		
		if(slashEffect.activeInHierarchy)
		{
			Vector3 pos=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			pos.z=0;
			slashEffect.transform.position=pos;
		}
	}
}
