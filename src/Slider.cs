/*
 * A volume knob for music or SFX, chosen by the object's tag. Start restores its saved x from
 * PlayerPrefs. Dragging moves the knob only while isSliding is true and applies the volume at
 * once. Releasing saves both the volume and the knob position under the tag's keys.
 */
using UnityEngine;

public class Slider : MonoBehaviour 
{
	public string TypeOfButton;
	public float value=1;
	public Transform centrePt;
	public float StartPt;
	public float CentrePt;
	public float incrementFactor;
	
	[HideInInspector]
	public bool isSliding;
	
	public float MaxPt;
	public float MinPt;
	
	// Use this for initialization
	void Start () 
	{
		if(gameObject.tag=="Music")
			TypeOfButton="MusicVolButtonPos";
		else if(gameObject.tag=="SFX")
			TypeOfButton="SFXVolButtonPos";
		
		CentrePt=centrePt.position.x;
		// MaxPt is read before the saved position is restored, so the right end is always the
		// knob's scene position and the left end is centrePt's x.
		MaxPt=transform.position.x;
		MinPt=CentrePt;
		Vector3 position=transform.position;
		position.x=PlayerPrefs.GetFloat(TypeOfButton,MaxPt);
		transform.position=position;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Input.GetMouseButtonUp(0) && isSliding)
		{
			isSliding=false;
			if(gameObject.tag=="Music")
			{
				PlayerPrefs.SetFloat("MusicVol",value);
				PlayerPrefs.SetFloat("MusicVolButtonPos",transform.position.x);
			}
			else if(gameObject.tag=="SFX")
			{
				GameManager.GetInstance()._masterSFX_VolOffset=value;
				PlayerPrefs.SetFloat("SFXVol",GameManager.GetInstance()._masterSFX_VolOffset);
				PlayerPrefs.SetFloat("SFXVolButtonPos",transform.position.x);
			}
		}
	}
	
	void OnMouseDrag()
	{
		if(isSliding)
		{
			Vector3 pos=Camera.main.ScreenToWorldPoint(Input.mousePosition);
			pos.z=0;
			StartPt=pos.x;
			
			// The knob follows the pointer between its two ends.
			Vector3 position=transform.position;
			position.x=Mathf.Clamp(pos.x,MinPt,MaxPt);
			transform.position=position;
			
			// The volume is the pointer's unclamped x distance past the left end times
			// incrementFactor, limited to 0 through 1. A distance of 0.25 with a factor of 2 gives
			// 0.5.
			value=(Mathf.Clamp((StartPt-CentrePt)*incrementFactor,0f,1f));
			
			if(gameObject.tag=="Music")
			{
				GameManager.GetInstance().MusicVolume(value);
			}
			else if(gameObject.tag=="SFX")
			{
				GameManager.GetInstance()._masterSFX_VolOffset=value;
				GameManager.GetInstance().SFX_Volume(GameManager.GetInstance()._masterSFX_VolOffset);
			}
		}
	}
}
