/*
 * Shows in a GUIText either the revive-key count or the coin total, read again from GameManager on
 * every LateUpdate. The key count blinks and uses the on colour while keys remain, and stays
 * visible in the off colour at zero. Start first rescales the text's pixel offset to the screen
 * and then clears the text.
 */
using UnityEngine;

public class ReviveButtonText : MonoBehaviour 
{
	public GUIText guiText;
	public bool forCoins;
	public int guiSizeForIphone;
	public Color _guiColor_Off;
	public Color _guiColor_On;
	int count;
	// Use this for initialization
	void Start ()
	{
		SetTextSize(guiText);
		guiText.fontSize=guiSizeForIphone;
		if(!forCoins)
			guiText.anchor=TextAnchor.LowerCenter;
		guiText.text=string.Empty;
	}
	
	// Update is called once per frame
	void LateUpdate ()
	{
		if(!forCoins)
		{
			guiText.text="REVIVE-"+GameManager.GetInstance().ReviveKeys;
			if(GameManager.GetInstance().ReviveKeys>0)
			{
				BlinkText();
				guiText.color=_guiColor_On;
			}
			else
			{
				guiText.enabled=true;
				guiText.color=_guiColor_Off;
			}
		}
		else
		{
			guiText.text=string.Empty+GameManager.GetInstance()._TotalCoins;
		}
	}
	
	private void BlinkText()
	{
		count++;
		// Frames are counted: a multiple of 20 hides the text and any other multiple of 5 shows it
		// again, so the text is hidden from frame 20 until frame 25.
		if(count%20==0)
		{
			guiText.enabled=false;
		}
		else if(count%5==0)
		{
			guiText.enabled=true;
		}
	}
	
	private void SetTextSize(GUIText guiText)
	{
		float percentX=guiText.pixelOffset.x/GameManager.MAX_WIDTH*100;
		float percentY=guiText.pixelOffset.y/GameManager.MAX_HEIGHT*100;
		Vector2 pixelOffset=guiText.pixelOffset;
		
		pixelOffset.x=percentX/100*Screen.width;
		pixelOffset.y=percentY/100*Screen.height;
		
		guiText.pixelOffset=pixelOffset;
	}
}
