/*
 * Pulls Burger-tagged objects toward this transform once the parent enemy has entered, and drives
 * the parent's collect animation while it does. LateUpdate latches isVisible from the parent's
 * EnemyMovement. GrabBurgers, repeated every _delayOffset seconds from Start, works only while the
 * parent is walking, has a nonzero speed and is at x -7 or more. It claims unowned burgers for
 * this grabber and moves claimed ones closer. On arrival it destroys the burger and ends the
 * animation, and it also ends the animation when a burger was clicked or the parent stops.
 */
using UnityEngine;

public class BurgerGrabber : MonoBehaviour {
	
	public float _grabSpeed;
	public float _delayOffset;
	private Transform _destination;
	private Transform Parent;


	private bool isVisible;
	
	// Use this for initialization
	void Start () {
		_destination = transform;
		Parent = _destination.parent.transform;
		
		// GrabBurgers runs every _delayOffset seconds, and each run moves a burger at most
		// _grabSpeed times the current frame's deltaTime.
		InvokeRepeating("GrabBurgers", 0.0f, _delayOffset);
	}
	
	void LateUpdate () {
		
		if (!isVisible && Parent.GetComponent<EnemyMovement>().is_EnemyEntered) 
		{
			isVisible = true;
		}
	}
	
	void GrabBurgers()
	{
		if (isVisible) 
		{
			if (!Parent.GetComponent<EnemyMovement> ().stopWalking && Parent.GetComponent<EnemyMovement> ().speed != 0 && Parent.position.x >= -7f) 
			{
				GameObject[] Burgers = GameObject.FindGameObjectsWithTag ("Burger");
			
			
				foreach (var burger in Burgers) {
				
					// A burger with no grabber is claimed by the first GrabBurgers run that sees
					// it, and other grabbers then skip it.
					if (burger.GetComponent<CoinCollectionLerp> ()._grabber == null) {
						burger.GetComponent<CoinCollectionLerp> ()._grabber = _destination.gameObject;
					}
				
				
					if (burger != null && burger.GetComponent<CoinCollectionLerp> ()._grabber == _destination.gameObject) {
						if (!burger.GetComponent<CoinCollectionLerp>().clicked) 
						{
							
							burger.transform.position = Vector3.MoveTowards (
							burger.transform.position, _destination.position, _grabSpeed * Time.deltaTime);
						
							Parent.GetComponent<Animator> ().SetBool ("CollectBool", true);
						
						
							if (Vector3.Distance (burger.transform.position, _destination.position) <= 0.1f) 
							{
								Destroy (burger.gameObject);
						 		Parent.GetComponent<Animator> ().SetBool ("CollectBool", false);
								Parent.GetComponent<Animator> ().SetTrigger ("CollectionEnding");
						 	}
						} 
						else if (burger != null && burger.GetComponent<CoinCollectionLerp> ().clicked) 
						{
							Parent.GetComponent<Animator> ().SetBool ("CollectBool", false);
							Parent.GetComponent<Animator> ().SetTrigger ("CollectionEnding");
						}
					} 
				}
			} 
			else if (Parent.GetComponent<Animator>().GetBool("CollectBool")) 
			{
				Parent.GetComponent<Animator>().SetBool("CollectBool",false);
				Parent.GetComponent<Animator>().SetTrigger("CollectionEnding");
			}
		}
	}
}
