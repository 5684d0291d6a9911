using UnityEngine;

/// <summary>
/// Holds inspector references only; no behaviour of its own.
/// </summary>
public class SetHero : MonoBehaviour {

	public float Hero;
	public GameObject[] heros;
	public GameObject Tile;

	// Use this for initialization
	void Start () 
	{
	}

	// Update is called once per frame
	void Update ()
	{

	}
}
