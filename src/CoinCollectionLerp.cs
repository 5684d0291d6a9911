/*
 * Flies a clicked burger pickup toward finalPosition, then adds one burger to GameManager's total
 * and removes the pickup.
 */
using UnityEngine;

public class CoinCollectionLerp : MonoBehaviour {

	public float smooth = 2;
	
	public Transform finalPosition;
	Vector3 newPosition;
	
	public bool clicked;

	[HideInInspector]
	public bool isGrabbed;

	public GameObject _grabber;

	public GameObject ParticleObj;

	// Use this for initialization
	void Start () {
		newPosition = transform.position;
		if(ParticleObj!=null)
			ParticleObj.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		// Each frame after clicked is set, the pickup moves, and the tutorial leaves its
		// collect-burger step.
		if(clicked==true)
		{
			PositionChanging();
			if(GameManager.GetInstance().isTutorialOn==0)
				if(TutorialManager.tutorialPart==TutorialManager.TUTORIAL_PART.PART_COLLECTBURGER)
					TutorialManager.tutorialPart = TutorialManager.TUTORIAL_PART.PART_CLICKONPLAYER;
		}
	}

	float speedUp;
	void PositionChanging()
	{
		transform.position = Vector3.MoveTowards (transform.position, finalPosition.transform.position,  (smooth+speedUp) * Time.deltaTime);
		
		// The speed grows by 0.05 each frame, so with smooth 2 it reaches 3 units per second after
		// 20 frames; the growth depends on frame rate.
		speedUp+= 0.05f;

		// Within 0.5 units counts as arrived.
		if(Vector3.Distance(transform.position, finalPosition.transform.position) <= 0.5f)
		{
			GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.burgerGain, GameManager.GetInstance().soundMangerObj.burgerGainVolume);
			GameManager.GetInstance()._TotalBurgers++;
			Destroy(this.gameObject);
		}
	}

}
