using UnityEngine;

public class Sound : MonoBehaviour {
	public AudioClip playClip;
	// Use this for initialization
	void Start () {
		// Needs an AudioSource here; plays the clip once at start.
		audio.clip = playClip;
		audio.Play ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
