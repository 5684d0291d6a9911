/*
 * Drives an enemy that walks left across the field and either swallows grid units, as a pit, or
 * pushes them tile by tile in its set direction. Start counts the enemy into the wave, rescales
 * endZone and speed from world units to screen scale, and maps _direction to a tile-index step. A
 * trigger with a Player or Player_jelly unit either kills it, for a pit, or frees its tile and
 * calls CheckForEdge. CheckForEdge picks nextTile or ends the push at the grid edge, and Update
 * then runs ShiftPlayer each frame while shiftPlayer is set. A trigger with a Bomb kills both the
 * bomb and this enemy.
 */
using UnityEngine;

public class CharacterShifter : MonoBehaviour {

    public void Start()
    {
        LevelManagement.GetInstance().enemiesEntered++;
		if(LevelManagement.GetInstance().enemiesEntered == 1)
		{
			// Only the first enemy of the wave plays the wave-approach sound.
			GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.Initial_WaveApproach,GameManager.GetInstance().soundMangerObj.Initial_WaveApproachVolume);
		}
        // Stores on LevelManagement the share of the wave that has entered so far, scaled by 100.
        float percent = (LevelManagement.GetInstance().enemiesEntered / (LevelManagement.GetInstance().totalEnemies)) * 100.0f;
		LevelManagement.GetInstance().enemyWavePercent = percent;
		
		#region AssigningDirectionNumbers
        // DirectionNo is a step in the tile list: plus or minus 9 moves a whole row, since rows
        // hold 9 tiles, and plus or minus 1 moves one column.
        switch (_direction)
        {
            case DIRECTIONS.TOP:
                DirectionNo = 9;
                break;

            case DIRECTIONS.BOTTOM:
                DirectionNo = -9;
                break;

            case DIRECTIONS.LEFT:
                DirectionNo = -1;
                break;

            case DIRECTIONS.RIGHT:
                DirectionNo = 1;
                break;

        } 
		#endregion

        endZone = -12.5f;
        // endZone of -12.5 world units becomes its share of GameManager.MAX_WIDTH times
        // Screen.width; for example, MAX_WIDTH 25 and a 1000-pixel screen give -50 percent and
        // -500.
        float Percentage_posX = (endZone / GameManager.MAX_WIDTH) * 100.0f;
        endZone = (Percentage_posX / 100) * Screen.width;


        // speed is rescaled the same way, so it is set in world units before Start and holds
        // screen-scaled units after.
        float Percentage_Speed = (speed / GameManager.MAX_WIDTH) * 100.0f;
        speed = (Percentage_Speed / 100) * Screen.width;
        
    }

    public enum DIRECTIONS
    {

        LEFT,
        RIGHT,
        TOP,
        BOTTOM
    }

    public DIRECTIONS _direction;

    public float speed = 5.0f;

    #region PontOfInterest3
    [HideInInspector]
    public bool shiftPlayer;
    [HideInInspector]
    public GameObject player;

    //Refers to the tile or slot infromation
    private GameObject nextTile;

    /// <summary>
    /// Left limit in the scaled units from Start; passing it drops this enemy from the field count
    /// and destroys it.
    /// </summary>
    private float endZone;

    private int DirectionNo;

    public bool isPit;
    #endregion
    public void Update()
    {
		if 
		(GameManager.GetInstance ().getGameState () == GAMESTATES.InGame) 
		{
			// Only movement waits for the InGame state; the end-zone check and the push below run
			// in any state.
			transform.Translate (Vector3.left * speed * Time.deltaTime);
		}
        if (transform.position.x < endZone)
        {
            LevelManagement.GetInstance().Enemies_inField -= 1;
            Destroy(this.gameObject);
        }

        #region PointOfInterest3
        // While a push is in progress, each frame moves the pushed unit toward nextTile.
        if (shiftPlayer)
            ShiftPlayer(DirectionNo);

        #endregion
    }

    /// <summary>
    /// Repeats the OnTriggerEnter pit and bomb handling for overlaps that persist, such as a unit
    /// placed on the grid while already touching the pit; it never starts a push.
    /// </summary>
    void OnTriggerStay(Collider coll)
    {
        if (coll.tag == "Player" || coll.tag == "Player_jelly")
        {
			if(isPit)
	        {
				// Only a unit already placed on the grid falls in; one still being dragged passes
				// over the pit.
				if (coll.gameObject.GetComponent<CharacterProperties>().placedOnGrid)
				{
		            LevelManagement.GetInstance().Enemies_inField -= 1;
					coll.gameObject.GetComponent<Animator>().SetTrigger("HoleDeath");
					// Disabling the colliders keeps later triggers from counting the same unit
					// twice and the closing pit from taking another. The delays let the death and
					// close animations play: 0.75 s for the unit and 1.03 s for the pit.
					coll.enabled = false;
					this.gameObject.collider.enabled = false;
					this.gameObject.GetComponent<Animator>().SetTrigger("HoleClose");
					
					// Retagging the unit's tile as Slot frees it for a new unit.
					if(coll.gameObject.GetComponent<Drag>().tileRef != null)
					{
						coll.gameObject.GetComponent<Drag>().tileRef.tag = "Slot";
					}
					Destroy(coll.gameObject, 0.75f);
				
		            LevelManagement.GetInstance().DecreasePlayerCount();
					GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.PitHoleFall,GameManager.GetInstance().soundMangerObj.PitHoleFallVolume);
		            Destroy(this.gameObject, 1.03f);
				}
				
	        }

        }
		else if(coll.tag == "Bomb")
		{
			coll.gameObject.GetComponent<Animator>().SetTrigger("Dead");
			coll.enabled = false;
			
			if(coll.gameObject.GetComponent<Drag>().tileRef != null)
			{
				coll.gameObject.GetComponent<Drag>().tileRef.tag = "Slot";
			}
			Destroy(coll.gameObject, 0.75f);
            LevelManagement.GetInstance().DecreasePlayerCount();
			
			// Stopping and disabling the collider keep this enemy from moving or triggering again
			// during its 0.8 s death delay.
			speed = 0;
			this.gameObject.collider.enabled = false;
            LevelManagement.GetInstance().Enemies_inField -= 1;
            // A bomb kill counts toward the leaderboard's enemy kills.
            LeaderBoards.GetInstance()._maxEnemyKills += 1;
            Destroy(this.gameObject, 0.8f);
		}
    }

    void OnTriggerEnter(Collider coll)
    {


        if (coll.tag == "Player" || coll.tag == "Player_jelly")
        {
			if(isPit)
	        {
				if (coll.gameObject.GetComponent<CharacterProperties>().placedOnGrid)
				{
		            LevelManagement.GetInstance().Enemies_inField -= 1;
					coll.gameObject.GetComponent<Animator>().SetTrigger("HoleDeath");
					coll.enabled = false;
					this.gameObject.collider.enabled = false;
					this.gameObject.GetComponent<Animator>().SetTrigger("HoleClose");
					
					if(coll.gameObject.GetComponent<Drag>().tileRef != null)
					{
						coll.gameObject.GetComponent<Drag>().tileRef.tag = "Slot";
					}
					Destroy(coll.gameObject, 0.75f);
				
		            LevelManagement.GetInstance().DecreasePlayerCount();
					GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.PitHoleFall,GameManager.GetInstance().soundMangerObj.PitHoleFallVolume);
		            Destroy(this.gameObject, 1.03f);
				}
				
	        }
			else if(!shiftPlayer && coll.gameObject.GetComponent<Drag>().tileRef != null)
			{
	            // Frees the pushed unit's tile and aims one DirectionNo step from it. A unit with no
	            // tile yet, or one met while another is still being pushed, is passed over.
	            player = coll.gameObject;
	            player.GetComponent<Drag>().tileRef.tag = "Slot";
	            player.GetComponent<Drag>().tileRef.GetComponent<PlayerReference>().playerReference = null;
				
	            // The target index is the unit's position in tiles.Tiles plus DirectionNo; for
	            // example, tile 20 pushed TOP aims at 29.
	            int index = tiles.Tiles.IndexOf(player.GetComponent<Drag>().tileRef) + DirectionNo;
	            Debug.Log("Index: " + index);
				CheckForEdge(index);
	
			}

        }
		else if(coll.tag == "Bomb")
		{
			coll.gameObject.GetComponent<Animator>().SetTrigger("Dead");
			coll.enabled = false;
			
			if(coll.gameObject.GetComponent<Drag>().tileRef != null)
			{
				coll.gameObject.GetComponent<Drag>().tileRef.tag = "Slot";
			}
			Destroy(coll.gameObject, 0.75f);
            LevelManagement.GetInstance().DecreasePlayerCount();
			
			speed = 0;
			this.gameObject.collider.enabled = false;
            LevelManagement.GetInstance().Enemies_inField -= 1;
            LeaderBoards.GetInstance()._maxEnemyKills += 1;
            Destroy(this.gameObject, 0.8f);
		}
    }

	#region PiointOfInterest3
    /// <summary>
    /// Moves the pushed unit toward nextTile at 10 units per second, and on arrival gives the unit
    /// that tile. A free Slot takes the unit, ends the push and removes this enemy. An occupied
    /// tile instead hands its own unit over as the next one to push, so a line of units moves like
    /// a chain until a free tile or the edge.
    /// </summary>
    void ShiftPlayer(int dir)
    {
        player.transform.position = Vector3.MoveTowards(player.transform.position, nextTile.transform.position, 10 * Time.deltaTime);

        if (Vector3.Distance(player.transform.position, nextTile.transform.position) <= 0.005f)
        {
            player.GetComponent<Drag>().tileRef = nextTile;
            if (nextTile.tag == "Slot")
            {
                nextTile.GetComponent<PlayerReference>().playerReference = player;
	            nextTile.tag = "slot_occupied";
				shiftPlayer = false;
	            LevelManagement.GetInstance().Enemies_inField -= 1;
	            Destroy(this.gameObject);
            }
            else if (nextTile.tag == "slot_occupied")
            {
                // The unit already on nextTile is swapped out, and the next step is taken from
                // that unit's tile.
                var temp = nextTile.GetComponent<PlayerReference>().playerReference;
                nextTile.GetComponent<PlayerReference>().playerReference = player;
                player = temp;
                int index = tiles.Tiles.IndexOf(player.GetComponent<Drag>().tileRef) + dir;
                Debug.Log("Index: " + index);
                CheckForEdge(index);
            }
           
        }
    }

    /// <summary>
    /// Picks the next tile, or destroys the pushed unit and this enemy when the step leaves the
    /// grid. The edge is past the end for TOP, below 0 for BOTTOM, the first column (index a
    /// multiple of 9) for LEFT and the last column for RIGHT.
    /// </summary>
    void CheckForEdge(int index)
    {
		switch(_direction)
		{
			case DIRECTIONS.TOP:
				// For TOP an index past the last tile is off the grid, so the unit is destroyed,
				// the player count lowered and this enemy removed.
				if (index >= tiles.Tiles.Count)
				{
					Destroy(player);
					LevelManagement.GetInstance().DecreasePlayerCount();
					shiftPlayer = false;
					LevelManagement.GetInstance().Enemies_inField -= 1;
					Destroy(this.gameObject);
				}
				else
				{
					nextTile = tiles.Tiles[index].gameObject;
				}
				break;
	        case DIRECTIONS.BOTTOM:
				// For BOTTOM a negative index is off the grid.
				if (index < 0)
				{
					Destroy(player);
					LevelManagement.GetInstance().DecreasePlayerCount();
					shiftPlayer = false;
					LevelManagement.GetInstance().Enemies_inField -= 1;
					Destroy(this.gameObject);
				}
				else
				{
					nextTile = tiles.Tiles[index].gameObject;
				}
				break;
	        
			case DIRECTIONS.LEFT:
			case DIRECTIONS.RIGHT:
				// LEFT and RIGHT test the current tile's column, not the new index: column 0 with
				// a negative step or column 8 with a positive one is the edge, so tile 17, column
				// 8, pushed RIGHT is destroyed.
				if(tiles.Tiles.IndexOf(player.GetComponent<Drag>().tileRef) % 9 == (DirectionNo < 0 ? 0 : 8))
				{
					Destroy(player);
					LevelManagement.GetInstance().DecreasePlayerCount();
					shiftPlayer = false;
                    LevelManagement.GetInstance().Enemies_inField -= 1;
                    Destroy(this.gameObject);	
				}
				else
				{
					nextTile = tiles.Tiles[index].gameObject;
				}
				break;
		}
        // Setting shiftPlayer here starts or continues the push from the next Update.
        shiftPlayer = true;

    }
	
	#endregion
}
