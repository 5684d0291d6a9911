/*
 * Turns this object about z in one of three ways: a click turns it by angleOfRotation, a
 * horizontal swipe turns it either way, and with manualRotation a vertical drag sets the angle
 * directly. A click or swipe sets targetRotation and rotateNow. FixedUpdate then steps toward that
 * target through RotateWheel until it arrives, and while rotateNow is set no new turn is accepted.
 */
using UnityEngine;

public class RotateObject : MonoBehaviour
{
	public bool manualRotation;
	public bool _slide_n_Rotate;
	public float strengthFactor;
	public float rotationSpeed;
	public float angleOfRotation;
	public Transform frontWheel;
	Vector3 startPoint=Vector3.zero;
	bool rotateNow;
	float RotZval;
	
	float InitX;
	float EndX;
	float angle;
	Quaternion targetRotation;
	bool slideStarted;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame; the mouse is read here, since a frame may have no physics step
	void Update ()
	{
		if(_slide_n_Rotate)
			SlideToRotate();
		if(manualRotation)
			RotateManually();
	}
	
	void FixedUpdate()
	{
		if(!manualRotation)
		{
			if(rotateNow)
		   		RotateWheel();
		}
	}
	
	private void RotateManually()
	{
		// A startPoint of zero means no drag has begun. The angle is the z held at press plus the
		// vertical world distance dragged times strengthFactor, so a drag of 2 units with a factor
		// of 10 adds 20 degrees.
		if(Input.GetMouseButton(0) && startPoint!=Vector3.zero)
		{
			Vector3 curPt=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			curPt.z=0;
			
			Vector3 targetDir=transform.rotation.eulerAngles;
			targetDir.z=RotZval+((curPt.y-startPoint.y)*strengthFactor);
			Debug.Log("Rotation Val: "+targetDir.z);
			
			transform.rotation=Quaternion.Euler(targetDir);
		}
		if(Input.GetMouseButtonUp(0))
		{
			startPoint=Vector3.zero;
		}
	}
	
	void OnMouseDown()
	{
		if(manualRotation)
		{
			if(!rotateNow)
			{
				Vector3 initPt=Camera.main.ScreenToWorldPoint(Input.mousePosition);
				initPt.z=0;
				startPoint=initPt;
				RotZval=transform.rotation.eulerAngles.z;
			}
		}
		else
		if(_slide_n_Rotate && !rotateNow)
		{
			InitX=Input.mousePosition.x;
			slideStarted=true;
		}
	}
	
	void OnMouseUpAsButton()
	{
		// A manual wheel turns only by dragging, so a click leaves rotateNow clear for the next drag.
		if(!rotateNow && !manualRotation)
		{
			targetRotation=Quaternion.Euler(new Vector3(0,0,transform.rotation.eulerAngles.z+angleOfRotation));
			rotateNow=true;
		}
	}
	
	private void RotateWheel()
	{
		transform.rotation=Quaternion.RotateTowards(transform.rotation,targetRotation,rotationSpeed*Time.deltaTime);
		Quaternion rot=frontWheel.rotation;
		// frontWheel takes the negated Euler angles of this object, so it turns the opposite way.
		rot.eulerAngles=transform.rotation.eulerAngles*-1;
		frontWheel.rotation=rot;
		// The turn ends once z is within 0.001 degrees of the target's z, which clears the way for
		// the next turn.
		if(Mathf.Abs(transform.rotation.eulerAngles.z-targetRotation.eulerAngles.z)<=0.001f)
		{
			rotateNow=false;
		}
	}
	
	private void SlideToRotate()
	{
		if(Input.GetMouseButtonUp(0) && slideStarted)
		{
			EndX=Input.mousePosition.x;
			// A swipe to the left (smaller x) subtracts angleOfRotation and a swipe to the right
			// adds it. An equal x turns nothing but still ends the slide.
			if(InitX>EndX)
			{
				if(!rotateNow)
				{
					targetRotation=Quaternion.Euler(new Vector3(0,0,transform.rotation.eulerAngles.z-angleOfRotation));
					rotateNow=true;
				}
			}
			else if(InitX<EndX)
			{
				if(!rotateNow)
				{
					targetRotation=Quaternion.Euler(new Vector3(0,0,transform.rotation.eulerAngles.z+angleOfRotation));
					rotateNow=true;
				}
			}
			slideStarted=false;
		}
	}
}
