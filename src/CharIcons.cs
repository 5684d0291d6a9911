/*
 * Runs a shop icon that the player uses to put a character on a grid slot, or to apply a power-up
 * to a placed character, paying from GameManager's burger or coin totals. A click on an affordable
 * icon arms it (IS_ACTIVE) and shows the tiles, and the next mouse press seen in Update places
 * through PlaceOnGrid. A drag of more than 20 pixels instead spawns a copy whose Drag component
 * finishes the placement (IS_DRAGGED). After a character is placed, a non-power-up icon runs a
 * reload countdown: its collider is off and the reloader overlay shows until the countdown ends.
 */
using UnityEngine;


public class CharIcons : MonoBehaviour {

	/// <summary>
	/// When set, the icon starts with no countdown, its dragged characters cost nothing, and it
	/// hides its own sprite and collider once it places a character, so it can be used once.
	/// </summary>
	public bool isRandomIcon;
	[System.Serializable]
	public enum PLACING_STATE
	{
		IS_ACTIVE,
		IS_SLEEPING,
		IS_DRAGGED
	}
	/// <summary>
	/// SLEEPING is idle, ACTIVE means armed by a click and waiting for a press on a slot, and
	/// DRAGGED means a spawned copy is following the pointer; OnMouseUp and the placement press
	/// both return the icon to SLEEPING.
	/// </summary>
	public PLACING_STATE placingState;

	public GameObject character;

	public int costPrice;

	public bool IsAPowerUp;
	bool createInstantce;

	public GameObject iconHighlight;
	/// <summary>
	/// Seconds the icon stays unusable after a placement; timeToReload counts down from this value
	/// in Update.
	/// </summary>
	float iconReloadTime = 10;
	float timeToReload;
	public bool iconReloading;
	private Animator anim;
	public GameObject iconReolader;

	/// <summary>
	/// Snapshot of the currency this icon is paid in, refreshed by CheckBalance before each
	/// affordability test.
	/// </summary>
	int Money;

	/// <summary>
	/// Pointer position where the current drag began; Vector2.zero means no drag has been recorded
	/// yet.
	/// </summary>
	Vector2 startPos;
	/// <summary>
	/// Keeps OnMouseDrag from spawning more than one copy per press; OnMouseUp clears it.
	/// </summary>
	bool CharacterSpawned;

	// Use this for initialization
	void Start () {
		// Random icons leave timeToReload at 0, so the first Update ends the reload at once and
		// the icon is usable immediately; other icons wait the full 10 seconds.
		if(!isRandomIcon)
			timeToReload = iconReloadTime;

		if(iconHighlight!=null)
			iconHighlight.SetActive(false);

		startPos = Vector2.zero;
		CharacterSpawned = false;
		placingState=PLACING_STATE.IS_SLEEPING;
		createInstantce = false;

		// Every icon starts in the reloading state, and ChangeIconColor(3) shows the overlay until
		// the countdown ends.
		iconReloading = true;
		if(iconReolader!=null)
		anim = iconReolader.GetComponent<Animator> ();
		ChangeIconColor(3);
	}
	
	// Update is called once per frame
	void Update () {
		// Nothing is placed or reloaded outside play, or while LevelManagement reports that an
		// objective is showing.
		if(GameManager.GetInstance().getGameState()==GAMESTATES.InGame && !LevelManagement.GetInstance().isObjectiveOn)
		{
			if(Input.GetMouseButtonDown(0))
			{
				// The arming click completes on mouse-up in OnMouseUpAsButton, so this is the next
				// press after it. That press is taken as the placement attempt wherever it lands,
				// and the icon disarms whether or not a slot was hit.
				if(placingState == PLACING_STATE.IS_ACTIVE)
				{
					PlaceOnGrid();
					DeactivateTiles();
					placingState = PLACING_STATE.IS_SLEEPING;
				}
			}

			// Power-up icons never reload. Each countdown frame retriggers the reloader animation
			// and keeps the collider off so mouse events cannot reach the icon. At zero the
			// overlay is hidden, the collider returns and the timer is rearmed for the next use.
			if(!IsAPowerUp && iconReloading)
			{
				if(timeToReload > 0)
				{
					ChangeIconColor(2);
					collider.enabled=false;
					timeToReload-=Time.deltaTime;
				}
				else
				{
					ChangeIconColor(1);
					iconReloading=false;
					collider.enabled=true;
					timeToReload = iconReloadTime;
				}
			}
		}
	

	}

	void OnMouseDrag()
	{
		if(GameManager.GetInstance().getGameState()==GAMESTATES.InGame)
		{
			// Power-up icons ignore input while the chilli count is zero or below.
			if(IsAPowerUp && GameManager.GetInstance()._TotalChillies<=0)
				return;

			CheckBalance();
		
			if(costPrice<=Money && placingState==PLACING_STATE.IS_SLEEPING)
			{
				// The first drag frame only records the start point. A copy spawns once the
				// pointer is more than 20 pixels from it, so a plain click never starts a drag.
				if(startPos==Vector2.zero)
				{
					startPos = Input.mousePosition;
				}
				else
				{
					if(Vector2.Distance(startPos, Input.mousePosition) > 20)
					{
						placingState = PLACING_STATE.IS_DRAGGED;
					
						if(!CharacterSpawned)
						{
							// The copy spawns on the icon and gets a back-reference to it, which
							// Drag uses to reload or hide the icon after a placement.
							GameObject tempObj = Instantiate(character, transform.position, Quaternion.identity) as GameObject;
							tempObj.GetComponent<Drag>().is_draggable=true;
							if(isRandomIcon)
							{
								// Drag charges propObj.cost on placement, so zeroing it makes
								// characters from random icons free.
								tempObj.GetComponent<CharacterProperties>().propObj.cost = 0;
							}
							tempObj.GetComponent<Drag>().charIcon = this.gameObject;
							GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.CharSelection, GameManager.GetInstance().soundMangerObj.CharSelectionVolume);
							ActivateTiles();
							CharacterSpawned=true;
						}
						
					}
				}
			}
		}
	}


	void OnMouseUp()
	{
		if(GameManager.GetInstance().getGameState()==GAMESTATES.InGame)
		{
			if(IsAPowerUp && GameManager.GetInstance()._TotalChillies<=0)
				return;

			if(placingState==PLACING_STATE.IS_DRAGGED)
			{
				DeactivateTiles();
				placingState = PLACING_STATE.IS_SLEEPING;
			}

			// Resetting the drag start point and the spawn guard lets the next press start a fresh
			// drag.
			startPos = Vector2.zero;
			CharacterSpawned=false;
		}
	}


	void ActivateTiles()
	{
		if(iconHighlight!=null)
			iconHighlight.SetActive(true);

		// The tutorial advances only when isTutorialOn is 0 and it is at the click-on-player step.
		if(GameManager.GetInstance().isTutorialOn==0)
			if(TutorialManager.tutorialPart==TutorialManager.TUTORIAL_PART.PART_CLICKONPLAYER)
				TutorialManager.tutorialPart = TutorialManager.TUTORIAL_PART.PART_PLACEONGRID;

		// Shows every grid tile renderer as a placement hint; DeactivateTiles hides them again.
		foreach(GameObject obj in tiles.Tiles)
		{
			obj.renderer.enabled=true;
		}
	}

	void DeactivateTiles()
	{
		if(iconHighlight!=null)
			iconHighlight.SetActive(false);

		foreach(GameObject obj in tiles.Tiles)
		{
			obj.renderer.enabled=false;
		}
	}
	void OnMouseUpAsButton()
	{
		if(GameManager.GetInstance().getGameState()==GAMESTATES.InGame)
		{
			if(IsAPowerUp && GameManager.GetInstance()._TotalChillies<=0)
				return;

			// Only an idle icon can be armed; clicks while it is armed or dragging do nothing
			// here.
			switch(placingState)
			{
			case PLACING_STATE.IS_SLEEPING:
				CheckBalance();
				// An affordable click arms the icon and shows the tiles; otherwise the
				// empty-burgers sound plays.
				if(costPrice<=Money)
				{
					GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.CharSelection, GameManager.GetInstance().soundMangerObj.CharSelectionVolume);
					print ("n");
					placingState = PLACING_STATE.IS_ACTIVE;
					ActivateTiles();
				}
				else
					GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.emptyBurgers, GameManager.GetInstance().soundMangerObj.emptyBurgersVolume);
				break;
			
			default:
				break;
			}
		}
	}

	/// <summary>
	/// Raycasts from the pointer and acts on the first collider hit. A character icon needs a free
	/// Slot while LevelManagement still accepts players. It then pays, spawns the character, starts
	/// the reload and marks the tile slot_occupied, so later presses there only play the occupied
	/// sound. A power-up icon needs a Player that is not Static01(Clone) and not frozen, and spends
	/// one chilli plus its cost.
	/// </summary>
	public void PlaceOnGrid()
	{
		Ray myRay = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if(Physics.Raycast(myRay, out hit, float.PositiveInfinity))
		{
			if(!IsAPowerUp)
			{
				if(hit.collider.gameObject.tag=="Slot" && !LevelManagement.GetInstance().StopPuttingPlayers)
				{
					if(GameManager.GetInstance().isTutorialOn==0)
						if(TutorialManager.tutorialPart==TutorialManager.TUTORIAL_PART.PART_PLACEONGRID)
							TutorialManager.tutorialPart = TutorialManager.TUTORIAL_PART.PART_DRAGPOWUPONPLAYER;

					if(isRandomIcon)
					{
						GetComponent<SpriteRenderer>().enabled=false;
						collider.enabled=false;
					}
					
					print ("x");
					PayAmount();

					Vector3 spawnPos = hit.collider.gameObject.transform.position;

					GameObject tempObject = Instantiate(character, spawnPos, Quaternion.identity) as GameObject;

					RelaodIcon();//Reload the icon after a character is spawned

					
					tempObject.GetComponent<Drag>().tileRef = hit.collider.gameObject;
					// The spawned character's collider is switched on in case the prefab has it
					// off, so later raycasts, such as a power-up drop, can hit it.
					if(!tempObject.collider.enabled)
						tempObject.collider.enabled=true;
					
					CharacterProperties charRef = tempObject.transform.GetComponent<CharacterProperties>();
					charRef.placedOnGrid=true;

					// When the character has children, its first child must carry a ShootingRange,
					// which is enabled and given its position on the slot as its start.
					if(tempObject.transform.childCount > 0)
					{
						tempObject.transform.GetChild(0).GetComponent<ShootingRange>().enableShoot = true;
						tempObject.transform.GetChild(0).GetComponent<ShootingRange>().startPos = tempObject.transform.GetChild(0).transform.position;
					}

					GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.charPlacing, GameManager.GetInstance().soundMangerObj.charPlacingVolume);

					hit.collider.gameObject.tag = "slot_occupied";
					hit.collider.gameObject.GetComponent<PlayerReference>().playerReference = tempObject;

					if(hit.collider.gameObject.GetComponent<PlayerReference>().AttachPlayer)
					{
						// With AttachPlayer set, the character becomes a child of the tile and
						// moves with it.
						tempObject.transform.parent = hit.collider.gameObject.transform;
					}

					LevelManagement.GetInstance().IncreasePlayerCount();
				}
				else
				if(hit.collider.gameObject.tag == "slot_occupied")
				{
					GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.slotOccupied, GameManager.GetInstance().soundMangerObj.slotOccupiedVolume);
				}
			}
			else
			{
				if(hit.collider.gameObject.tag == "Player" && GameManager.GetInstance()._TotalChillies>0 && hit.collider.gameObject.name!="Static01(Clone)" && hit.collider.GetComponent<CharacterProperties>().isFreezed==false)
				{
					if(GameManager.GetInstance().isTutorialOn==0)
						if(TutorialManager.tutorialPart==TutorialManager.TUTORIAL_PART.PART_DRAGPOWUPONPLAYER)
							TutorialManager.tutorialPart = TutorialManager.TUTORIAL_PART.PART_CHECKTIMER;

					PayAmount();
					// The count is decremented first so it serves as the index of the last lit
					// slot: with 3 chillies the count becomes 2 and powerUpSlot[2] is hidden.
					GameManager.GetInstance()._TotalChillies--;
					GameManager.GetInstance().powerUpSlot[GameManager.GetInstance()._TotalChillies].SetActive(false);

					hit.collider.GetComponent<CharacterProperties>().isPowerUpActive = true;
					hit.collider.GetComponent<CharacterProperties>().PowerUpEffect.SetActive(true);
					print ("PowUp activated");
				}
			}
		}
	}
	
	void CheckBalance()
	{
		// Characters are paid in burgers, power-ups in coins.
		if(!IsAPowerUp)
		Money = GameManager.GetInstance()._TotalBurgers;
		else
		Money = GameManager.GetInstance()._TotalCoins;
	}

	void PayAmount()
	{
		if(!IsAPowerUp)
		{
			// A cost of zero or less charges nothing.
			if(costPrice > 0)
				GameManager.GetInstance()._TotalBurgers-=costPrice;
			else
				return;
		}
		else
		{
			if(costPrice > 0)
				GameManager.GetInstance()._TotalCoins-=costPrice;
			else
				return;
		}
	}

	/// <summary>
	/// Rescales a transform from the design resolution to the screen: each axis becomes localScale
	/// times the screen size over MAX_WIDTH or MAX_HEIGHT. Uniform scales stay uniform, following
	/// the width ratio unless the scale is exactly 1, which follows the height ratio. If MAX_WIDTH
	/// were 1024 and the screen 2048 wide, a uniform scale of 2 would become 4.
	/// </summary>
	public void SetSize(Transform charTransform)
	{
		float x, y;

		x = (charTransform.localScale.x/GameManager.MAX_WIDTH)*100;
		y = (charTransform.localScale.y/GameManager.MAX_HEIGHT)*100;
		
		Vector3 Objsize = charTransform.localScale;

		if(Objsize.x == Objsize.y)
		{
			if(Objsize.x != 1)
			{
				Objsize.y = Objsize.x = ((x / 100) * Screen.width);
			}
			else
			{
				Objsize.x = Objsize.y = ((y / 100) * Screen.height);
			}
		}
		else
		{
			Objsize.x = ((x / 100) * Screen.width);
			Objsize.y = ((y / 100) * Screen.height);
		}
		
		charTransform.localScale = Objsize;

	}

	/// <summary>
	/// Shows the reloader overlay and restarts the countdown that Update runs.
	/// </summary>
	public void RelaodIcon()
	{
		ChangeIconColor(3);
		iconReloading=true;
	}
	/// <summary>
	/// Type 1 hides the reloader, 2 fires its Start animation trigger, and 3 shows it. anim is set
	/// only when iconReolader exists, which the null checks guard.
	/// </summary>
	public void ChangeIconColor(int type)
	{
		switch(type)
		{
		case 1:
			//change colour to indicate that it can be used
			if(iconReolader!=null)
			iconReolader.SetActive(false);
			break;
		case 2:
			//change colour to indicate that it cannot be used as it is reloading
			if(iconReolader!=null){
			anim.SetTrigger("Start");
				}
			break;
		case 3:
			//change colour to indicate that it has been used and it is reloading
			if(iconReolader!=null)
			iconReolader.SetActive(true);
			break;
		}
	}
}
