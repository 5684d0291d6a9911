/*
 * Moves a character or power-up copy, spawned by a CharIcons drag, with the pointer until the
 * mouse button is released, then settles it. A character dropped on a free Slot is charged,
 * snapped to the tile, armed and registered. A power-up dropped on an eligible Player applies
 * there, and every other outcome destroys the copy. Placed characters keep this component but stop
 * following the pointer because is_draggable is cleared.
 */
using UnityEngine;

public class Drag : MonoBehaviour {

	private Transform obj;
	private Vector2 offest;
	private Vector2 initPos;

	public bool is_draggable;
	/// <summary>
	/// Set by a button release and cleared by a press; it starts false, so a fresh copy follows the
	/// pointer until release.
	/// </summary>
	public bool is_mouseUp;

	[HideInInspector]
	public GameObject charIcon;

	public bool IsAPowerUp;

	/// <summary>
	/// Tile the character was placed on, set on a successful drop.
	/// </summary>
	public GameObject tileRef;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () 
	{
		if(GameManager.GetInstance().getGameState()==GAMESTATES.InGame)
		{
			CheckMouseStatus();
		
			if(is_draggable)
			{
				if(!is_mouseUp)
				{
					DragIt();
				}
				else
				if(is_mouseUp)
				{
					PlaceOnPlatform();
				}
			}

		}

	}

	void CheckMouseStatus()
	{
		if(Input.GetMouseButtonDown(0))
		{
			is_mouseUp=false;
		}
		
		if(Input.GetMouseButtonUp(0))
		{
			is_mouseUp=true;
		}
	}

	public void DragIt()
	{
		// Moving the copy to Ignore Raycast keeps the drop raycast from hitting the copy itself; a
		// successful placement restores Default.
		gameObject.layer = LayerMask.NameToLayer("Ignore Raycast");
		
		// The pointer is projected at the object's current screen depth, so the copy stays at its
		// distance from the camera.
		Vector3 pos = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, pos.z);
		
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint);
		
		transform.position = curPosition;
	}

	public void PlaceOnPlatform()
	{
		
		Ray myRay = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hit;
		if(Physics.Raycast(myRay, out hit, float.PositiveInfinity))
		{
			if(!IsAPowerUp)
			{
				if(hit.collider.gameObject.tag=="Slot" && !LevelManagement.GetInstance().StopPuttingPlayers)
				{
					if(!collider.enabled)
						collider.enabled=true;

					if(GameManager.GetInstance().isTutorialOn==0)
						if(TutorialManager.tutorialPart == TutorialManager.TUTORIAL_PART.PART_PLACEONGRID)
							TutorialManager.tutorialPart = TutorialManager.TUTORIAL_PART.PART_DRAGPOWUPONPLAYER;

					if(charIcon!=null)
					{
						// Random icons are used up; other icons begin their reload countdown.
						if(charIcon.GetComponent<CharIcons>().isRandomIcon)
						{
							charIcon.GetComponent<SpriteRenderer>().enabled = false;
							charIcon.collider.enabled = false;
						}
						else
							charIcon.GetComponent<CharIcons>().RelaodIcon();
					}
					
					// Charged from the character's own cost, which CharIcons zeroes for random
					// icons.
					if(transform.GetComponent<CharacterProperties>().propObj.cost > 0)
					GameManager.GetInstance()._TotalBurgers-=transform.GetComponent<CharacterProperties>().propObj.cost;

					print ("x");
					
					gameObject.layer = LayerMask.NameToLayer("Default");
					
					
					tileRef = hit.collider.gameObject;
					
					Vector3 spawnPos = hit.collider.gameObject.transform.position;
					gameObject.transform.position = spawnPos;
					
					
					transform.GetComponent<CharacterProperties>().placedOnGrid=true;
					
					if(gameObject.transform.childCount > 0)
					{
						gameObject.transform.GetChild(0).GetComponent<ShootingRange>().enableShoot = true;
						gameObject.transform.GetChild(0).GetComponent<ShootingRange>().startPos = gameObject.transform.GetChild(0).transform.position;
					}
					
					GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.charPlacing, GameManager.GetInstance().soundMangerObj.charPlacingVolume);

					is_draggable=false;
					
					// Marking the tile slot_occupied blocks further drops there; a later copy
					// dropped on it is destroyed by the branch below.
					hit.collider.gameObject.tag = "slot_occupied";
					hit.collider.gameObject.GetComponent<PlayerReference>().playerReference = gameObject;
					if(hit.collider.gameObject.GetComponent<PlayerReference>().AttachPlayer)
					{
						gameObject.transform.parent = hit.collider.gameObject.transform;
					}

					print ("y");
					
					LevelManagement.GetInstance().IncreasePlayerCount();
					// Returning here keeps the placed character alive; every other path ends in
					// Destroy.
					return;
				}
				else
				if(hit.collider.gameObject.tag=="slot_occupied")
				{
					print ("z");
					
					Destroy(this.gameObject);
					
					
					return;
				}
			}
			else
			{
				// Characters named Static01(Clone) and frozen characters are skipped. On a valid
				// target, one chilli is spent and powerUpSlot at the new count is hidden, so 3
				// chillies hide slot 2. The copy itself is destroyed below, since the effect lives
				// on the target.
				if(hit.collider.gameObject.tag == "Player" && GameManager.GetInstance()._TotalChillies>0 )
				{
					if(hit.collider.gameObject.name=="Static01(Clone)")
					{
						
					}
					else
					if(hit.collider.GetComponent<CharacterProperties>().isFreezed==true)
					{
					}
					else
					{
						if(GameManager.GetInstance().isTutorialOn==0)
							if(TutorialManager.tutorialPart==TutorialManager.TUTORIAL_PART.PART_DRAGPOWUPONPLAYER)
								TutorialManager.tutorialPart = TutorialManager.TUTORIAL_PART.PART_CHECKTIMER;

						if(transform.GetComponent<CharacterProperties>().propObj.cost > 0)
						GameManager.GetInstance()._TotalCoins-=transform.GetComponent<CharacterProperties>().propObj.cost;

						GameManager.GetInstance()._TotalChillies--;
						GameManager.GetInstance().powerUpSlot[GameManager.GetInstance()._TotalChillies].SetActive(false);
						hit.collider.GetComponent<CharacterProperties>().isPowerUpActive = true;
						hit.collider.GetComponent<CharacterProperties>().PowerUpEffect.SetActive(true);

						print ("PowUp activated");
					}
				}
			}
		}

		print ("z");
		
		Destroy(this.gameObject);
		
		
	}

	void CheckPlayerCount()
	{
		if(!LevelManagement.GetInstance().StopPuttingPlayers)
		{
			LevelManagement.GetInstance().currentPlayers_inField++;
			
			if(LevelManagement.GetInstance().currentPlayers_inField >= LevelManagement.GetInstance().MaxPlayers_inField)
			{
				LevelManagement.GetInstance().StopPuttingPlayers = true;
			}
		}
	}
}
