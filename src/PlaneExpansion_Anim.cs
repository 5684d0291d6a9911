using UnityEngine;

public class PlaneExpansion_Anim : MonoBehaviour
{
	public float incrementFactor;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void LateUpdate ()
	{
		Vector3 scale;
		if (transform.localScale.x < 0.47f)
		{
			scale=transform.localScale;
			// Grows x and y together toward 0.47 and stops there; z is left unchanged, and
			// incrementFactor is units per second.
			scale.x=scale.y=Mathf.MoveTowards(scale.x,0.47f,incrementFactor*Time.deltaTime);
			transform.localScale=scale;
		}
	}
}
