/*
 * Lowers this object by _yOffset once when it starts; Update does nothing.
 */
using UnityEngine;

public class PlaneResolutionSpecific : MonoBehaviour {

	public float _yOffset;

	
	void Start () {
		Vector3 vec = transform.position;
		vec.y -= _yOffset;
		transform.position = vec;
	}
	
	void Update () {
	
	}
}
