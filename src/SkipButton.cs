/*
 * A press plays the audio and shows a highlight. A release hides it and, half a second later,
 * raises the static skipLevel event if it has subscribers.
 */
using UnityEngine;

public class SkipButton : MonoBehaviour 
{
	public GameObject Buttonhighlight;
	public static event SkipToLevel skipLevel;
	public delegate void SkipToLevel();
	void OnMouseDown()
	{
		audio.Play();
		Buttonhighlight.SetActive(true);
	}
	
	void OnMouseUpAsButton()
	{
		Buttonhighlight.SetActive(false);
		Invoke("skipLevelFunc",0.5f);
	}
	
	private void skipLevelFunc()
	{
		if(skipLevel!=null)
		{
			skipLevel();
		}
	}
}
