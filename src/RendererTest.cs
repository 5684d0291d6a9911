using UnityEngine;

public class RendererTest : MonoBehaviour
{
	public Material newMaterial;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKey(KeyCode.A))
		{
			// Swaps the shared material, so every renderer using that material asset changes while
			// A is held.
			renderer.sharedMaterial=newMaterial;
		}
	
	}
}
