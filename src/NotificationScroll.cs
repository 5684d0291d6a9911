/*
 * Shows LevelManagement's notification message on a TextMesh. It scrolls the text left in a loop,
 * or blinks it in red for three seconds while the static isBlinkText is set. The text shows only
 * in the InGame state with no objective on. Start sets the scroll range from the shape of the
 * message, and Deactivate_BlinkText restores yellow text at x 8 once blinking ends.
 */
using UnityEngine;

public class NotificationScroll : MonoBehaviour {

    public float StartPosX;
    public float EndPosX;
    public float scrollSpeed;
    public TextMesh textMesh;
    public string Message;
    private Transform textMesh_Transform;
    private int count = 0;
    public static bool isBlinkText = false;

    
	// Use this for initialization
	void Start () {
        textMesh.color = Color.yellow;
        textMesh_Transform = textMesh.transform;
        textMesh.text = Message;

        // The range uses the Inspector Message before it is replaced with the level's; for
        // example, "Wave two incoming" gives 3 words plus the length difference of 8 and 4, plus
        // 1, which is 8, so the text scrolls from x 8 to -8.
        StartPosX = CountWordsFromString(Message);
        EndPosX = -(StartPosX);
        Message = LevelManagement.GetInstance().NotificationMessage;
    }
	
	// Update is called once per frame
    void Update()
    {
        Message = LevelManagement.GetInstance().NotificationMessage;
        if 
		(GameManager.GetInstance ().getGameState () == GAMESTATES.InGame && !LevelManagement.GetInstance().isObjectiveOn) 
		{
            textMesh.text = Message;
        }
        else
        {
            textMesh.text = string.Empty;
        }

        

        if (isBlinkText)
        {
            textMesh.color = Color.red;
            BlinkText();
            // Only one Deactivate_BlinkText is queued at a time, so blinking lasts 3 s from its
            // start.
            if (!IsInvoking("Deactivate_BlinkText"))
                Invoke("Deactivate_BlinkText", 3f);
        }
        else
        {
            ScrollNotification();
        }

    }

    void ScrollNotification()
    {
        textMesh_Transform.Translate(Vector3.left * scrollSpeed * Time.deltaTime);

        if (textMesh_Transform.localPosition.x <= EndPosX)
        {
            Vector3 temp = textMesh_Transform.localPosition;
            temp.x = StartPosX;
            textMesh_Transform.localPosition = temp;
        }
    }

    int CountWordsFromString(string Str)
    {
        string[] words = Str.Split(' ');
        return words.Length + Mathf.Abs(words.GetValue(words.Length -1).ToString().Length - words.GetValue(0).ToString().Length) + 1;
        
    }

    void BlinkText()
    {
        Vector3 temp = textMesh.transform.localPosition;
        temp.x = 0;
        textMesh.transform.localPosition = temp;
        
        count ++;
        // Visibility changes every 5 frames: off at multiples of 10 and on at the other multiples
        // of 5.
        if (count % 10 == 0)
        {
            textMesh.gameObject.SetActive(false);
        }
        else if (count % 5 == 0)
        {
            textMesh.gameObject.SetActive(true);
        }
    }

    void Deactivate_BlinkText()
    {
        textMesh.color = Color.yellow;
        isBlinkText = false;
        textMesh.gameObject.SetActive(true);
        Vector3 temp = textMesh.transform.localPosition;
        temp.x = 8;
        textMesh.transform.localPosition = temp;
    }
}
