/*
 * Shows a one-time sequence of newly unlocked characters, with one image, name and description per
 * click. When the sequence ends, it records in PlayerPrefs that this Version was seen, and on
 * later loads it removes itself at once.
 */
using UnityEngine;

public class CharactersUnlockedNotification : MonoBehaviour {

	public int TotalCharacters;
	public GameObject[] CharImage;
	public string[] CharName;
	public string[] CharDesc;
	int isUnlocked;

	public int Version;

	public GameObject ImageDisplay;
	public GUIText Name;
	public GUIText Description;

	int Count;

	// Use this for initialization
	void Start () {
		Count = 0;

		isUnlocked = PlayerPrefs.GetInt ("CharNotifier_Version"+Version, 0);

		// Destroy is deferred to the end of the frame, so the rest of Start still runs for an
		// already seen notice.
		if(isUnlocked==1)
		{
			Destroy(this.gameObject);
		}

		
		Font font = (Font)Resources.Load("Fonts/KGBrokenVesselsSketch");
		
		Description.font=font;
		Name.font=font;

		// Offsets are given in design pixels and then scaled to the screen by SetTextSize.
		Name.pixelOffset = new Vector2(499.28f, 444.59f);
		Description.pixelOffset = new Vector2(499.28f, 380.5f);

		Name.fontSize=30;
		Description.fontSize=20;
		SetTextSize ( Name);
		SetTextSize (Description);

		ImageDisplay.GetComponent<SpriteRenderer>().sprite = CharImage[Count].GetComponent<SpriteRenderer>().sprite;
		Name.text = TextWrap(CharName[Count], 5);
		Description.text = TextWrap(CharDesc[Count], 5);

	}

	void OnMouseUpAsButton()
	{
		Count++;

		// After the last of TotalCharacters entries, the flag is saved and the notice removed; the
		// three arrays need at least TotalCharacters entries.
		if(Count >= TotalCharacters)
		{
			PlayerPrefs.SetInt("CharNotifier_Version"+Version, 1);
			Destroy(this.gameObject);
		}
		else
		{
			ImageDisplay.GetComponent<SpriteRenderer>().sprite = CharImage[Count].GetComponent<SpriteRenderer>().sprite;
			Name.text = TextWrap(CharName[Count], 5);
			Description.text = TextWrap(CharDesc[Count], 5);
		}
	}


	
	/// <summary>
	/// Splits on '*' and starts a new line whenever adding the next word would pass lineLength.
	/// With 5, Big*red*dragon builds " Big", then adds red and dragon on their own lines, and the
	/// trim below leaves three lines: Big, red, dragon.
	/// </summary>
	string TextWrap(string Text, int lineLength)
	{
		var words = Text.Split("*"[0]);
		var lines = "";
		var currentLine = "";
		foreach (var item in words) {
			
			var test = currentLine + " " + item;
			if (test.Length > lineLength) {
				lines += currentLine + "\n";
				currentLine = item;
			} else {
				currentLine = test;
			}
		}
		lines += currentLine;

		// Drops the first character, which is either the space before the first word or a newline
		// added when the first word alone passed the limit.
		var endLines = lines.Substring (1, lines.Length - 1);
		
		return endLines;
	}
	
	void SetTextSize(GUIText guiText)
	{
		float x = (guiText.pixelOffset.x/GameManager.MAX_WIDTH)*100;
		float y = (guiText.pixelOffset.y/GameManager.MAX_HEIGHT)*100;
		
		Vector2 pixelOffset = guiText.pixelOffset;
		pixelOffset.x = ((x / 100) * Screen.width);
		pixelOffset.y = ((y / 100) * Screen.height);
		
		guiText.pixelOffset = pixelOffset;
	}
}
