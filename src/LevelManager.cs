/*
 * Drives a level-select scene from saved progress. Start reads the SavedLevel1 to SavedLevel9 keys
 * once, and Update shows locked or unlocked markers for the first three levels every frame. A
 * left-click release on a tagged collider loads that level's scene. The saved values are read only
 * in Start, so changes made while this scene is open are not picked up.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {
	
	public GameObject level1Unlocked;
	public GameObject level1locked;
	public GameObject level2Unlocked;
	public GameObject level2locked;
	public GameObject level3Unlocked;
	public GameObject level3locked;
	public GameObject level4Unlocked;
	public GameObject level4locked;
	public GameObject level5Unlocked;
	public GameObject level5locked;
	public GameObject level6Unlocked;
	public GameObject level6locked;
	public GameObject level7Unlocked;
	public GameObject level7locked;
	public GameObject level8Unlocked;
	public GameObject level8locked;
	public GameObject level9Unlocked;
	public GameObject level9locked;

	int levelReached1;
	int levelReached2;
	int levelReached3;
	int levelReached4;
	int levelReached5;
	int levelReached6;
	int levelReached7;
	int levelReached8;
	int levelReached9;
	
	void Awake()
	{
		
	}

	void Start () {
		levelReached1 = PlayerPrefs.GetInt ("SavedLevel1", 0);
		levelReached2 = PlayerPrefs.GetInt ("SavedLevel2", 0);
		levelReached3 = PlayerPrefs.GetInt ("SavedLevel3", 0);
		levelReached4 = PlayerPrefs.GetInt ("SavedLevel4", 0);
		levelReached5 = PlayerPrefs.GetInt ("SavedLevel5", 0);
		levelReached6 = PlayerPrefs.GetInt ("SavedLevel6", 0);
		levelReached7 = PlayerPrefs.GetInt ("SavedLevel7", 0);
		levelReached8 = PlayerPrefs.GetInt ("SavedLevel8", 0);
		levelReached9 = PlayerPrefs.GetInt ("SavedLevel9", 0);
	}
	
	void Update () {
		// Level 1 is shown unlocked in both branches, and level 2 opens only when the saved value
		// is 1. Any value other than 0 or 1 leaves all four objects as they were.
		if (levelReached1 == 1) {
			level1Unlocked.SetActive(true);
			level1locked.SetActive(false);	
			level2Unlocked.SetActive(true);
			level2locked.SetActive(false);	
			
		}
		
		else if (levelReached1 == 0) {
			level1Unlocked.SetActive(true);
			level1locked.SetActive(false);	
			level2Unlocked.SetActive(false);
			level2locked.SetActive(true);	
		}
		
		if (levelReached2 == 2) {
			level3Unlocked.SetActive(true);
			level3locked.SetActive(false);	
			
		}
		
		else if (levelReached2 == 0) {
			level3Unlocked.SetActive(false);
			level3locked.SetActive(true);	
		}
		
		
		if (Input.GetMouseButtonUp (0)) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			RaycastHit hit;
			
			// Casts from the main camera through the cursor for up to 100 units, so only 3D
			// colliders can be hit.
			if (Physics.Raycast(ray, out hit, 100)) 
			{
				if (hit.collider.tag == "Level1"){
					Application.LoadLevel("level1");
				}
				if (hit.collider.tag == "Level2"){
					Application.LoadLevel("level2");
				}
				if (hit.collider.tag == "Level3"){
					Application.LoadLevel("level3");
				}
				
		
		}
	}
}

}
