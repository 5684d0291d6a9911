using UnityEngine;

/// <summary>
/// The shown methods have no body.
/// </summary>
public class FullRowFire : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
