/*
 * Collects burgers by touch: each frame the left mouse button is held and no objective is showing,
 * a ray from the main camera through the pointer is cast up to 100 units, and a burger hit during
 * play gets its collection sound, its clicked flag and its particle object switched on.
 */
using UnityEngine;

public class TouchHandling : MonoBehaviour {
	public Transform finalPosition; //for optimization purpose
	public float smooth = 2;
	Vector3 newPosition; //for optimization purposes
	bool clicked = false;
	GameObject tempObject;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		Detecttouch();
	}

	void Detecttouch() {
		// GetMouseButton stays true while held, so dragging across several burgers collects each
		// one in turn.
		if (Input.GetMouseButton(0) && !LevelManagement.GetInstance().isObjectiveOn) {
		Ray ray;
		RaycastHit hit;
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray, out hit, 100)  && GameManager.GetInstance().getGameState() == GAMESTATES.InGame) {
			if (hit.collider.tag == "Burger" || hit.collider.tag == "BurgerGrabbed") {
					// The clicked flag stops the sound and particles from repeating on later
					// frames that hit the same burger.
					if (!hit.collider.gameObject.GetComponent<CoinCollectionLerp>().clicked) {
						GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.burgerCollection, GameManager.GetInstance().soundMangerObj.burgerCollectionVolume);
						hit.collider.gameObject.GetComponent<CoinCollectionLerp>().clicked = true;
						hit.collider.gameObject.GetComponent<CoinCollectionLerp>().ParticleObj.SetActive(true);
						print ("coin");
					}
			}
		}
	}
}
}
