/*
 * Runs a character picker. The player clicks icons under iconsGroup to clone them into a vertical
 * column, clicks a clone to remove it, and presses a Done-tagged collider once maxSelection picks
 * are made. Start rescales the design-space layout values to the screen and fills
 * charactersToChoose from the group's children. Update moves the state from InGame to
 * InSelectionMode; in that mode it slides this object to Origin and handles clicks.
 * charactersToChoose and charactersChosen share indices, so a clone sits at the same index as its
 * source icon. Icons holds the clones in column order for re-stacking.
 */
using UnityEngine;

public class CharacterSelection : MonoBehaviour {
	
	public bool _isScrollable;
	
	public GameObject iconsGroup; 	
	public Transform[] Icons;
	public GameObject maskingCam;  
	
	public struct CharacterIcons
	{
		public GameObject Icon;
		public bool isSet;
	} 
	
	CharacterIcons[] charactersToChoose;
	CharacterIcons[] charactersChosen;

	public Vector3 initFixPointPos;		// adjust according to origin
	Vector3 currentFixPointPos;		//adjust according to position of icons chosen from character selection menu
	Vector3 prevFixPointPos;
	public float spacing;

	public float maskCamInspeedOffset;
	
	/// <summary>
	/// Origin and MaskCamOrigin are the world positions that LerpToOrigin eases this object and the
	/// masking camera toward.
	/// </summary>
	private Vector3 Origin = new Vector3(0,-1,-5f);
	private Vector3 MaskCamOrigin = new Vector3(0,-2,-5f);
	
	bool start;

	public float inSpeed;
	
   
	public TextMesh notificationText;
	
	public int maxSelection;
	int totalSelection;

	public int index;

	Color iconOff_Color; Color iconOn_Color;
	
	
	RaycastHit hit;

	float scaleAdjust = 10f;
	
	void Start () 
	{
		if(maskingCam!=null)
		{
			// cam view scaling

			float convertValue = maskingCam.camera.orthographicSize;
			
			float convertPercentY = ((maskingCam.camera.orthographicSize / GameManager.MAX_HEIGHT) * 100);
			// The masking camera's orthographic size is scaled from the 768-high reference to the
			// screen height; for example, 384 on a 1536-high screen becomes 768.
			convertValue = ((convertPercentY / 100) * Screen.height );
		
			maskingCam.camera.orthographicSize = convertValue;

			//-------------
			
			// The view rect is a fraction of the screen already, so it stays as it is at any height.

			//-----------------

			maskingCam.SetActive (false);
		}



		//adjusting color values for selected/ de-selected icons
		iconOff_Color = Color.grey; iconOn_Color = Color.white;
		



		Vector3 prevFixPoint = initFixPointPos;
		// The first slot's position and the spacing between slots are converted the same way: x
		// against MAX_WIDTH and y against MAX_HEIGHT. For example, a spacing of 96 on a 1536-high
		// screen becomes 192.
		float convertPercentFixPointX = ((initFixPointPos.x / GameManager.MAX_WIDTH) * 100);
		float convertPercentFixPointY = ((initFixPointPos.y / GameManager.MAX_HEIGHT) * 100);
		prevFixPoint.x = ((convertPercentFixPointX / 100) * Screen.width );
		prevFixPoint.y = ((convertPercentFixPointY / 100) * Screen.height );

		initFixPointPos = prevFixPoint;

		float convertSpacing  = ((spacing / GameManager.MAX_HEIGHT) * 100);
		spacing = ((convertSpacing / 100) * Screen.height );
		




		start = false;

		prevFixPointPos = Vector3.zero;

		totalSelection = 0;
		
		charactersChosen = new CharacterIcons[iconsGroup.transform.childCount];
		charactersToChoose = new CharacterIcons[iconsGroup.transform.childCount];
		// Icons gets one slot per allowed pick, while the two CharacterIcons arrays get one entry
		// per child of the icon group.
		Icons = new Transform[maxSelection];

		currentFixPointPos = initFixPointPos;
	
		
		notificationText.text = maxSelection +" SELECTIONS REMAINING !";
		
		
		for(int i=0;i<iconsGroup.transform.childCount;i++)
		{
			charactersToChoose[i].Icon = iconsGroup.transform.GetChild(i).gameObject;
			charactersToChoose[i].isSet = false;
		}

		transform.GetChild (0).GetComponent<SpriteRenderer> ().color = iconOff_Color;
		
	}
	
	void Update () 
	{
		// A drag clears the pending press result, so releasing after a drag selects nothing. The
		// frame returns early, so state handling waits until the touch stops moving.
		if (Input.touchCount > 0 && Input.touches [0].phase == TouchPhase.Moved) {
			if(RayOutput)
				RayOutput = false;

			return;
		}

		// The InGame state is switched straight to InSelectionMode, so the picker takes over as
		// soon as gameplay starts.
		if (GameManager.GetInstance ().getGameState () == GAMESTATES.InGame) {
	
			if (_isScrollable && !iconsGroup.activeInHierarchy)
				iconsGroup.SetActive (true);
					
			GameManager.GetInstance ().setGameState (GAMESTATES.InSelectionMode);

		} else if (GameManager.GetInstance ().getGameState () == GAMESTATES.InSelectionMode) {

			if(!LevelManagement.GetInstance().isObjectiveOn && maskingCam != null) //only for the first mode
				maskingCam.SetActive(true);

			LerpToOrigin ();
			
			OnClick ();
		}

		if(GameManager.GetInstance().getGameState () == GAMESTATES.Paused && _isScrollable)
		{
			iconsGroup.SetActive(false);
		}

			
	}
	
	bool RayOutput = false;
	private void OnClick()
	{
		if (Input.GetMouseButtonDown (0)) {	
						
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);

			// The raycast result is stored at press time; the release branch acts on the collider
			// hit at press, not on one under the release point.
			RayOutput = Physics.Raycast (ray, out hit,100);
				
		} 
		
		if (Input.GetMouseButtonUp (0) && RayOutput) {
			
			if (hit.collider.tag == "Icon") {

								
				if (totalSelection < maxSelection) {
					
					GameObject clickedIcon = hit.collider.gameObject;
					

					for(int i=0;i<charactersToChoose.Length;i++)
					{
						
						// The match is made by name and only on entries not yet taken, so clicking
						// a taken icon does nothing. If names repeat, the first free entry wins.
						if(charactersToChoose[i].Icon.name == clickedIcon.name && !charactersToChoose[i].isSet)
						{
							charactersToChoose[i].Icon.GetComponent<SpriteRenderer>().color = iconOff_Color;
			
							//clone a character and save reference for deletion
							GameObject character = Instantiate(charactersToChoose[i].Icon.transform.GetChild(0).gameObject,currentFixPointPos,Quaternion.identity) as GameObject;
							character.SetActive(true);
							character.transform.localScale = new Vector3(1,1,1);

							// The clone's scale is reset to 1 and then converted for resolution,
							// so the source icon's scale never carries over.
							character.transform.localScale = AdjustIconSize_asPerRes(character.transform.localScale);

							character.GetComponent<CharIcons>().enabled = true;

							character.tag = "IconChosen";				
							// index counts the filled column slots. It is decremented on removal,
							// so the next clone is written after the last remaining one.
							Icons[index] = character.transform;
							index++;

							//referencing clone into chosen characters array
							charactersChosen[i].Icon =  character;
							charactersChosen[i].isSet = true;
							charactersToChoose[i].isSet = true;

							// Each new clone is placed one spacing below the previous one;
							// AdjustIcons moves this point back up when a clone is removed.
							currentFixPointPos.y-=spacing;

							print("Icon Selected " + i);
							totalSelection++;
							
							int remainingSelection = maxSelection - totalSelection;
							
							if(remainingSelection>0)
							{
								notificationText.text = (maxSelection - totalSelection) +" SELECTIONS REMAINING !";
							}
							else
							{
								notificationText.text = " MAX SELECTION REACHED !";
								// Once the limit is reached, this object's first child turns from
								// grey to white; removing a clone at the limit turns it grey
								// again.
								transform.GetChild(0).GetComponent<SpriteRenderer>().color =iconOn_Color;
							}
							
							break;
						}
					}
				}
				
			} else if (hit.collider.tag == "IconChosen") {
				
				GameObject clickedIcon = hit.collider.gameObject;
				
				for(int i=0;i<charactersChosen.Length;i++)
				{
					if(charactersChosen[i].Icon == clickedIcon && charactersChosen[i].isSet)
					{
						
						// Grey marks a taken source icon, so restoring white shows it can be
						// picked again.
						charactersToChoose[i].Icon.GetComponent<SpriteRenderer>().color = iconOn_Color;
						charactersToChoose[i].isSet = false;
						
						AdjustIcons(clickedIcon.transform);
						index--;

						if(totalSelection>=maxSelection) //Available to select only
							transform.GetChild(0).GetComponent<SpriteRenderer>().color = iconOff_Color;


						print("Icon De-Selected " + i);
						totalSelection--;
						notificationText.text = (maxSelection - totalSelection) +" SELECTIONS REMAINING !";
						
						Destroy(clickedIcon);
						break;
					}
				}
				
			} else if (hit.collider.tag == "Done" && totalSelection >= maxSelection) {

				// Done only takes effect once the limit is reached; the picker destroys itself and
				// Resume restores time scale 1.
				Destroy(gameObject);
				
				GameManager.GetInstance ().setGameState (GAMESTATES.Resume);
			}
		}
	}

	void AdjustIcons(Transform obj)
	{
		// Closes the gap left by a removed clone. For example, removing A from [A,B,C] moves B and
		// C up one spacing, giving [B,C,null].
		if(Icons[Icons.Length-1] != obj)
		{
			for(int i=SelectIndex(obj) + 1;i<Icons.Length;i++)
			{
			    if(Icons[i] != null)
				{
					Vector3 prev = Icons[i].transform.position;
					prev.y += spacing;
					
					Icons[i].transform.position = prev;
					
					Icons[i-1] = Icons[i];
					Icons[i] = null;
				}
			}
		}
		else
		{
			Icons[Icons.Length-1] = null;
		}
		currentFixPointPos.y+=spacing;
	}

	int SelectIndex(Transform obj)
	{
	    for(int i=0;i<Icons.Length;i++)
		{
			if(Icons[i] == obj)
				return i;
		}
		
		// A clone not found in Icons is treated as slot 0.
		return 0;
	} 
	
	
	
	void LerpToOrigin()
	{			
		if (!start) {
			
			transform.position = Vector3.Lerp (transform.position, Origin, inSpeed * Time.deltaTime);
			if(_isScrollable)
				maskingCam.transform.position = Vector3.Lerp(maskingCam.transform.position,MaskCamOrigin,maskCamInspeedOffset * inSpeed * Time.deltaTime);
			
			if (Vector3.Distance (transform.position, Origin) < 0.01f) {
						// When the slide ends, time is frozen and the start flag stops further
						// easing; with time scale 0, deltaTime would be zero anyway.
						Time.timeScale = 0;
						start = true;
						
				}
		} 
	}

	Vector3 AdjustIconSize_asPerRes(Vector3 iconSize)
	{
		Vector3 prevIcon = iconSize;
		
		//icons sizes will be changed as per resolution		  
		
		float convertPercentX = ((iconSize.x / GameManager.MAX_WIDTH) * 100);
		float convertPercentY =((iconSize.y / GameManager.MAX_HEIGHT) * 100);
		// Both x and y take the height-based value, so the clone stays square and z is left as
		// passed in. A scale of 1 on a 1536-high screen becomes 2.
		prevIcon.x = prevIcon.y = ((convertPercentY / 100) * Screen.height );
		
		return prevIcon;
	}
	
	
}
