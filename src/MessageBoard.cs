/*
 * Shows a message on a board, split into lines at each '*', and hides the board when it is clicked
 * unless the OK button is locked. setOkButtonOff hides and locks the button and arms a 150-second
 * timer. setOkButtonOn cancels that timer; if the timer fires first, UnlockOkButton shows a
 * timeout message and restores the button.
 */
using UnityEngine;

public class MessageBoard : MonoBehaviour
{
	public GameObject messageBoard;
	public GameObject OkButton;
	public static string message;
	public GUIText MsgDisplay;
	private Rect coinTextRect ;
	private GUIStyle guiStyle = new GUIStyle();
	public static bool showMessage = false;
	public static bool LockOkButton;

	// Use this for initialization
	void Start()
	{
		MsgDisplay.pixelOffset = new Vector2(499.28f,400.59f);
		MsgDisplay.fontSize = 30;

		// Maps the offset from the MAX_WIDTH by MAX_HEIGHT reference to the real screen, so a
		// screen twice as wide doubles x.
		SetTextSize(MsgDisplay);
	}

	void OnMouseUpAsButton()
	{
		if(LockOkButton == false)
		{
			messageBoard.SetActive(false);
			showMessage = false;
		}
	}

	public void DisplayMessage()
	{
		messageBoard.SetActive(true);
		MsgDisplay.text = this.TextWrap(message,5);
	}

	public void setOkButtonOff()
	{
		OkButton.SetActive(false);
		LockOkButton = true;

		Invoke("UnlockOkButton",150);
	}

	public void setOkButtonOn()
	{
		OkButton.SetActive(true);
		LockOkButton = false;

		// CancelInvoke with no argument stops every pending Invoke on this component.
		if(IsInvoking("UnlockOkButton"))
			CancelInvoke();
	}

	private void UnlockOkButton()
	{
		if(LockOkButton)
		{
			message = "Waiting Time too long...*Terminating process! ";
			DisplayMessage();
			OkButton.SetActive(true);
			LockOkButton = false;
		}
	}

	private void SetTextSize(GUIText guiText)
	{
		float valueInPercent = guiText.pixelOffset.x / GameManager.MAX_WIDTH * 100;
		float valueInpercent2 = guiText.pixelOffset.y / GameManager.MAX_HEIGHT * 100;

		Vector2 pixelOffset = guiText.pixelOffset;
		pixelOffset.x = (valueInPercent / 100) * Screen.width;
		pixelOffset.y = (valueInpercent2 / 100) * Screen.height;

		guiText.pixelOffset = pixelOffset;
	}

	// Using this function, To get String messages in Multi-Lined format
	string TextWrap(string Text, int lineLength)
	{
		// Split string by char "*"         
		string[] words = Text.Split("*"[0]);
		
		// Prepare result 
		string result = ""; 
		
		// Temp line string 
		string line = ""; 
		
		// for each all words  
		foreach (string s in words) {
			// Add where it fits
			string temp = line + " " + s; 
			// Segments are never split further. With lineLength 5, "Hello*World" ends up as Hello
			// and World on separate lines: the first segment already exceeds the limit, so the
			// result starts with a line break, which the final Substring removes.
			if (temp.Length > lineLength) {
				result = result + line + "\n"; 
				line = s; 
			} else { 
				line = temp; 
			} 
		}
		
		// Add last line 
		result += line; 
		
		// Remove first " " char 
		return result.Substring(1, result.Length - 1); 
	}
}
