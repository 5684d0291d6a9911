/*
 * Drives a first-play tutorial while GameManager's isTutorialOn is 0, and destroys itself
 * otherwise. Start parks the message board off screen and hides the listed objects. Each frame,
 * the board eases back in and RunTutorial reapplies the arrow, exclamation markers and wrapped
 * message for the current step, held in the public static tutorialPart. Within this class only
 * PART_CHECKTIMER advances the step. PART_BUYBURGERSICON then schedules EndTutorial, which saves
 * the finished flag, reveals everything and destroys the manager.
 */
using UnityEngine;

public class TutorialManager : MonoBehaviour 
{
    public enum TUTORIAL_PART { 
        PART_COLLECTBURGER = 0, 
        PART_CLICKONPLAYER, 
        PART_PLACEONGRID,
        PART_DRAGPOWUPONPLAYER,
        PART_CHECKTIMER,
        PART_BUYBURGERSICON,
        PART_SHOWNOTIFICATION,
    };
    public TextMesh MessageDisplay;
    public static TUTORIAL_PART tutorialPart;
    public GameObject ArrowIndicator;
    public GameObject Exclamations1;
    public GameObject Exclamations2;
    public GameObject Exclamations0;
    /// <summary>
    /// The fixed indices below need Pointers to hold nine entries (0 to 8), Messages eight (up to
    /// 7) and ObjectsToHide four.
    /// </summary>
    public Transform[] Pointers;
    public string[] Messages;
    public GameObject[] ObjectsToHide;
    public GameObject MsgBoard;
    private Vector3 BoardInitPos;
    private float offsetX, offsetY;

    public float boardLerpSpeed = 10f;
    /// <summary>
    /// The step ChangeTutorialPart switches to; it becomes PART_SHOWNOTIFICATION once the
    /// burger-icon step runs, a value with no case in RunTutorial.
    /// </summary>
    private TUTORIAL_PART nextPart = TUTORIAL_PART.PART_BUYBURGERSICON;

    private void Start() 
    {
        if (GameManager.GetInstance().isTutorialOn == 0) 
        {
            offsetX = 0.44f;
            offsetY = 6.6f;
            // Rescales the reference offsets to this screen: offsetX becomes 0.44 × Screen.width /
            // MAX_WIDTH, and offsetY likewise with 6.6 and the height.
            float valueInPercent = offsetX / GameManager.MAX_WIDTH * 100;
            float valueInpercent2 = offsetY / GameManager.MAX_HEIGHT * 100;
            offsetX = valueInPercent / 100 * Screen.width;
            offsetY = valueInpercent2 / 100 * Screen.height;
            tutorialPart = TUTORIAL_PART.PART_COLLECTBURGER;
            // The board's scene position is kept as the target LerpBoard eases back to, after the
            // board is moved to x = -15.
            BoardInitPos = MsgBoard.transform.position;
            Vector3 BoardPos = MsgBoard.transform.position;
            BoardPos.x = -15;
            MsgBoard.transform.position = BoardPos;
            foreach (GameObject obj in ObjectsToHide) 
            {
                obj.SetActive(false);
            }
            Exclamations0.SetActive(false);
            Exclamations1.SetActive(false);
            Exclamations2.SetActive(false);
        } 
        else 
        {
            Destroy(gameObject);
        }
    }
    
    private void Update() 
    {
        if (GameManager.GetInstance().isTutorialOn == 0)
        {
            LerpBoard();
            RunTutorial();
        }
    }
    private void RunTutorial() 
    {
        switch (tutorialPart) 
        {
            case TUTORIAL_PART.PART_COLLECTBURGER:
                ArrowIndicator.transform.position = Pointers[0].position;
                ArrowIndicator.transform.rotation = Pointers[0].rotation;
                Exclamations0.SetActive(true);
		    	Exclamations0.transform.position = Pointers[8].position;
                MessageDisplay.text = ResolveTextSize(Messages[0],20);
                break;
            case TUTORIAL_PART.PART_CLICKONPLAYER:
                ObjectsToHide[0].SetActive(true);
                Exclamations0.SetActive(false);
                ArrowIndicator.transform.position = Pointers[1].position;
                ArrowIndicator.transform.rotation = Pointers[1].rotation;
                MessageDisplay.text = ResolveTextSize(Messages[1],20);
                break;
            case TUTORIAL_PART.PART_PLACEONGRID:
                ArrowIndicator.transform.position = Pointers[2].position;
                ArrowIndicator.transform.rotation = Pointers[2].rotation;
                MessageDisplay.text = ResolveTextSize(Messages[2],20);
                break;
            case TUTORIAL_PART.PART_DRAGPOWUPONPLAYER:
                ObjectsToHide[1].SetActive(true);
                ArrowIndicator.transform.position = Pointers[3].position;
                ArrowIndicator.transform.rotation = Pointers[3].rotation;
                Exclamations1.SetActive(true);
		    	Exclamations1.transform.position = Pointers[6].position;
                MessageDisplay.text = ResolveTextSize(Messages[3],20);
                break;
            case TUTORIAL_PART.PART_CHECKTIMER:
                ObjectsToHide[2].SetActive(true);
                ArrowIndicator.transform.position = Pointers[4].position;
                ArrowIndicator.transform.rotation = Pointers[4].rotation;
                
                Exclamations1.SetActive(false);

                Exclamations2.SetActive(false);
                // The scaled offsets are written into Pointers[7] itself, and the second
                // exclamation marker is placed there.
                Vector3 vec = Pointers[7].position;
                vec.x = offsetX;
                vec.y = offsetY;
                Pointers[7].position = vec;
    			Exclamations2.transform.position = Pointers[7].position;

                MessageDisplay.text = ResolveTextSize(Messages[4],20);
                Invoke("ChangeTutorialPart", 5);
                break;
            case TUTORIAL_PART.PART_BUYBURGERSICON:
                ObjectsToHide[3].SetActive(true);
                ArrowIndicator.transform.position = Pointers[5].position;
                ArrowIndicator.transform.rotation = Pointers[5].rotation;
                Exclamations0.SetActive(true);
		    	Exclamations0.transform.position = Pointers[8].position;
                MessageDisplay.text = ResolveTextSize(Messages[5],20);
                nextPart = TUTORIAL_PART.PART_SHOWNOTIFICATION;
                Invoke("EndTutorial", 5);
                break;
        }
    }
    /// <summary>
    /// Moves to nextPart, which is PART_BUYBURGERSICON unless that step has already run.
    /// </summary>
    private void ChangeTutorialPart() 
    {
        tutorialPart = nextPart;
    }
    private void EndTutorial() 
    {
        // Setting isTutorialOn to 1 stops Update's tutorial work and makes any later Start destroy
        // its manager; the same value is stored in PlayerPrefs under the Tutorial key.
        GameManager.GetInstance().isTutorialOn = 1;
        PlayerPrefs.SetInt("Tutorial",1);

        ArrowIndicator.SetActive(false);
        Exclamations0.SetActive(false);
        Exclamations1.SetActive(false);
        Exclamations2.SetActive(false);
        MessageDisplay.text = ResolveTextSize(Messages[7],20);
        // Every hidden object is reactivated, including any a step never reached, before the
        // manager destroys itself.
        foreach (GameObject obj in ObjectsToHide) 
        {
            obj.SetActive(true);
        }
        Destroy(gameObject);
    }
    /// <summary>
    /// Wraps at spaces. With 20, "aaaa bbbb cccc dddd eeee" grows to " aaaa bbbb cccc dddd" (20
    /// characters); adding eeee would make 25, so eeee starts a new line, and Substring then drops
    /// the leading space. A word longer than the limit stays whole.
    /// </summary>
    private string ResolveTextSize(string input, int lineLength) 
    {

        // Split string by char " "         
        string[] words = input.Split(" "[0]);

        // Prepare result 
        string result = ""; 

        // Temp line string 
        string line = ""; 

        // for each all words  
        foreach (string s in words) 
        {
            // Add where it fits
            string temp = line + " " + s; 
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

    private void LerpBoard() 
    {
        if (GameManager.GetInstance().getGameState() == GAMESTATES.InGame) 
        {
            // Lerp's t is boardLerpSpeed × deltaTime, so at 10 and 60 fps the board covers about a
            // sixth of the remaining distance each frame, slowing as it nears BoardInitPos. It
            // moves only while the state is InGame.
            MsgBoard.transform.position = Vector3.Lerp(MsgBoard.transform.position, BoardInitPos, boardLerpSpeed * Time.deltaTime);            
        }
    }


}
