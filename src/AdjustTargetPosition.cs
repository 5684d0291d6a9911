/*
 * Each physics step sets the hinge spring's target angle to the connected body's current z
 * rotation, so the hinge follows that body.
 */
using UnityEngine;

public class AdjustTargetPosition : MonoBehaviour {
	
	private Rigidbody connectedBody;
	
	void Start () {
		connectedBody = transform.hingeJoint.connectedBody;
	}
	
	void FixedUpdate () {
		JointSpring spring = transform.hingeJoint.spring;
		spring.targetPosition = connectedBody.rotation.eulerAngles.z;
		transform.hingeJoint.spring = spring;
	}
}
