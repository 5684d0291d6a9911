using UnityEngine;

/// <summary>
/// Holds a private score; Start and Update are empty.
/// </summary>
public class submitScore : MonoBehaviour 
{
	private int score;
	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
	}
}
