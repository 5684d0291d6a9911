/*
 * Drives a touch-swipe scroller from the first touch. Update anchors the touch on Began or
 * Stationary. Once the finger has moved more than Sensitivity pixels from that anchor, it either
 * slides this object toward one of two end transforms or picks which of three buttons to center.
 * MoveButtons carries out that choice. The choice is kept in moveButtonDir, so the button
 * animation keeps running toward it on frames with no touch.
 */
using UnityEngine;

public class Scrolling : MonoBehaviour {

	public float Speed;
	float startSpeed;
	public Transform finalPostion;
	public Transform Startingpoint;
	public float MaxPt;
	public float MinPt;
	public bool vertical;
	public bool Horizontal;
	/// <summary>
	/// Touch anchor (fp) and latest moved position (lp), in screen pixels; swipe distance is always
	/// fp minus lp on one axis.
	/// </summary>
	Vector2 fp = new Vector2(0, 0);
	Vector2 lp = new Vector2(0, 0);
	public float Smooth=5f;
	public float Sensitivity =10f;
	public  bool _hasButtonScaleAnim;
	public GameObject[] buttonsForScaling;
	public Transform[] movePoints;

	/// <summary>
	/// Center slot for the focused button, raised to (0, 0.15, 0) in Start; its x of 0 is also the
	/// line the swipe choices compare against.
	/// </summary>
	Vector3 midPt = Vector3.zero;
	Vector3 maxScale = new Vector3(1.005f,1.005f,0f);
	Vector3 normaleScale = new Vector3(0.5f,0.5f,0f);

	/// <summary>
	/// Collider on the first child of each of the three scaled buttons; MoveButtons enables only
	/// the centered button's one.
	/// </summary>
	Collider[] buttonsCollider= new Collider[3];

	/// <summary>
	/// Index (0, 1 or 2) of the button being brought to the center; any other value makes
	/// MoveButtons do nothing.
	/// </summary>
	public int moveButtonDir;

	float HalfSmooth;
	float halfScaleFactor; // for normally Sliding Scroller Buttons
	public float scaleFactor;
	// Use this for initialization
	void Start (){
		// Needs at least three entries in buttonsForScaling, each with a child carrying a
		// collider; all start disabled until the first MoveButtons call.
		if(_hasButtonScaleAnim)
		{
		buttonsCollider[0] = buttonsForScaling[0].transform.GetChild(0).collider;
		buttonsCollider[1] = buttonsForScaling[1].transform.GetChild(0).collider;
		buttonsCollider[2] = buttonsForScaling[2].transform.GetChild(0).collider;
		buttonsCollider[0].enabled = false;
		buttonsCollider[1].enabled = false;
		buttonsCollider[2].enabled = false;
		}
		midPt.y += 0.15f;
		// Idle settle speed, e.g. Smooth 5 gives 0.25 units per second.
		HalfSmooth = Smooth/20 ;
		// startSpeed keeps the inspector value so each new touch can restore Speed after a swipe
		// has raised it.
		startSpeed = Speed;
		halfScaleFactor = 1;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// With no touch the buttons keep easing toward the last chosen layout at the slow idle
		// speed, so they finish settling after the finger lifts.
		if( _hasButtonScaleAnim && Input.touchCount <= 0)
		{
			MoveButtons(moveButtonDir ,HalfSmooth, scaleFactor);
		}

		if(Input.touchCount > 0)
		{
			// Began and Stationary both reset the anchor and the speed, so a swipe is measured
			// only from where the finger last rested.
			if( Input.touches[0].phase == TouchPhase.Began || Input.touches[0].phase == TouchPhase.Stationary )
			{
				fp = Input.touches[0].position;
				lp = Input.touches[0].position;
				Speed = startSpeed;
			}
			else if(Input.touches[0].phase == TouchPhase.Moved)
			{
				if(Horizontal)
				{
					// fp is not updated here, so the threshold is measured from the rest point,
					// not the previous frame.
					lp = Input.touches[0].position;
					if(fp.x - lp.x > Sensitivity)
					{ 
						if(_hasButtonScaleAnim)
						{
							// A left swipe advances: if the middle button is at or left of center
							// x, button 2 comes in, otherwise button 1 is centered; e.g. button 1
							// at x -0.3 gives direction 2.
							if(buttonsForScaling[1].transform.position.x <= midPt.x)
							{
								moveButtonDir = 2;
							}
							else
							{
								moveButtonDir = 1;
							}
							// While dragging, buttons move at a fixed 6 units per second and scale
							// at 1 per second, faster than the idle speeds.
							MoveButtons(moveButtonDir ,6f, halfScaleFactor);
						}
						else
						{
							// Step grows with Speed, which rises 0.15 per moved frame until the
							// finger rests or a new touch begins, so long swipes accelerate; e.g.
							// Speed 0, Smooth 5 steps 0.005 units.
							transform.position = Vector2.MoveTowards(transform.position,Startingpoint.transform.position, (Speed+Smooth)*.001f);
							Speed  = Speed+.15f;
						}
					}
					else if(fp.x - lp.x < -Sensitivity)
					{
						if(_hasButtonScaleAnim)
						{
							// A right swipe mirrors this; at exactly x 0 a left swipe picks 2 and
							// a right swipe picks 0.
							if(buttonsForScaling[1].transform.position.x >= midPt.x )
							{
								moveButtonDir = 0;
							}
							else
							{
							moveButtonDir = 1;
							}
							MoveButtons(moveButtonDir ,6f, halfScaleFactor);
						}
						else
						{
							transform.position = Vector2.MoveTowards(transform.position,finalPostion.transform.position, (Speed+Smooth)*.001f);
							Speed  = Speed+.15f;
						}
						}
				}

				else if(vertical)
				{
					// Horizontal is checked first, so vertical scrolling runs only when Horizontal
					// is off.
					lp = Input.touches[0].position;
					// A downward swipe heads for finalPostion and an upward one for Startingpoint,
					// the reverse of the horizontal pairing.
					if(fp.y - lp.y > Sensitivity)
					{
						transform.position = Vector2.MoveTowards(transform.position,finalPostion.transform.position, (Speed+Smooth)*.001f);
						Speed  = Speed+.15f;
					}
					else if(fp.y - lp.y < -Sensitivity)
					{
						transform.position = Vector2.MoveTowards(transform.position,Startingpoint.transform.position, (Speed+Smooth)*.001f);
						Speed  = Speed+.15f;
					}
				}
			}
		}
		
	}

	/// <summary>
	/// Each call moves every button one MoveTowards step, so it must run each frame to finish; e.g.
	/// Smoothness 6 at 60 fps steps 0.1 units. The centered button grows toward maxScale and the
	/// others shrink to normaleScale. Going through Vector2 leaves z at 0.
	/// </summary>
	void MoveButtons(int direction, float Smoothness, float scalingFactor)
	{
		switch(direction)
		{
		case 2:
			buttonsForScaling[0].transform.position = Vector2.MoveTowards(buttonsForScaling[0].transform.position,movePoints[0].position, Smoothness*Time.deltaTime);
			buttonsForScaling[0].transform.localScale = Vector2.MoveTowards(buttonsForScaling[0].transform.localScale,normaleScale, scalingFactor*Time.deltaTime);
			buttonsForScaling[1].transform.position = Vector2.MoveTowards(buttonsForScaling[1].transform.position,movePoints[1].position, Smoothness*Time.deltaTime);
			buttonsForScaling[1].transform.localScale = Vector2.MoveTowards(buttonsForScaling[1].transform.localScale,normaleScale, scalingFactor*Time.deltaTime);
			buttonsForScaling[2].transform.position = Vector2.MoveTowards(buttonsForScaling[2].transform.position,midPt, Smoothness*Time.deltaTime);
			buttonsForScaling[2].transform.localScale = Vector2.MoveTowards(buttonsForScaling[2].transform.localScale,maxScale, scalingFactor*Time.deltaTime);
			buttonsCollider[0].enabled = false;
			buttonsCollider[1].enabled = false;
			buttonsCollider[2].enabled = true;
			break;

		case 1:
			buttonsForScaling[0].transform.position = Vector2.MoveTowards(buttonsForScaling[0].transform.position,movePoints[1].position, Smoothness*Time.deltaTime);
			buttonsForScaling[0].transform.localScale = Vector2.MoveTowards(buttonsForScaling[0].transform.localScale,normaleScale, scalingFactor*Time.deltaTime);
			buttonsForScaling[1].transform.position = Vector2.MoveTowards(buttonsForScaling[1].transform.position,midPt, Smoothness*Time.deltaTime);
			buttonsForScaling[1].transform.localScale = Vector2.MoveTowards(buttonsForScaling[1].transform.localScale,maxScale, scalingFactor*Time.deltaTime);
			buttonsForScaling[2].transform.position = Vector2.MoveTowards(buttonsForScaling[2].transform.position,movePoints[2].position, Smoothness*Time.deltaTime);
			buttonsForScaling[2].transform.localScale = Vector2.MoveTowards(buttonsForScaling[2].transform.localScale,normaleScale, scalingFactor*Time.deltaTime);
			buttonsCollider[0].enabled = false;
			buttonsCollider[1].enabled = true;
			buttonsCollider[2].enabled = false;
			break;

		// Reads movePoints[3], so movePoints needs at least four entries.
		case 0:
			buttonsForScaling[0].transform.position = Vector2.MoveTowards(buttonsForScaling[0].transform.position, midPt, Smoothness*Time.deltaTime);
			buttonsForScaling[0].transform.localScale = Vector2.MoveTowards(buttonsForScaling[0].transform.localScale,maxScale, scalingFactor*Time.deltaTime);
			buttonsForScaling[1].transform.position = Vector2.MoveTowards(buttonsForScaling[1].transform.position,movePoints[2].position, Smoothness*Time.deltaTime);
			buttonsForScaling[1].transform.localScale = Vector2.MoveTowards(buttonsForScaling[1].transform.localScale,normaleScale, scalingFactor*Time.deltaTime);
			buttonsForScaling[2].transform.position = Vector2.MoveTowards(buttonsForScaling[2].transform.position,movePoints[3].position, Smoothness*Time.deltaTime);
			buttonsForScaling[2].transform.localScale = Vector2.MoveTowards(buttonsForScaling[2].transform.localScale,normaleScale, scalingFactor*Time.deltaTime);
			buttonsCollider[0].enabled = true;
			buttonsCollider[1].enabled = false;
			buttonsCollider[2].enabled = false;
			break;

		}
	}
}
