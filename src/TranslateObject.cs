using UnityEngine;

/// <summary>
/// The fields are only settings; no movement is coded here.
/// </summary>
public class TranslateObject : MonoBehaviour
{
	public float maxPoint;
	public float speed;
	public float smooth;
	public bool vertical;
	public bool horizontal;
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
