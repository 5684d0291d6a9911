using UnityEngine;

public class Obstacle : MonoBehaviour
{
	public float speed = 20.0f;

	// Use this for initialization
	void Start()
	{
	
	}
	
	// Update is called once per frame
	void Update()
	{
		// Moves left at speed units per second, whatever the frame rate.
		transform.Translate(Vector3.left * speed * Time.deltaTime);
	}

	void OnTriggerEnter (Collider collision)
	{
		if (collision.gameObject.tag == "Player")
			print("DeadMeat 1");
	}
}
