/*
 * Start repeats Spawn every spawnInterval seconds after startDelay. In InGame only, each call
 * creates a burger tagged "Burger" and places it on a random Slot-tagged object. SetSize rescales
 * a transform to the screen, relative to GameManager's maximum width and height.
 */
using UnityEngine;

public class BurgerSpawn : MonoBehaviour {

	public GameObject burgers;

	public int startDelay;
	public int spawnInterval;

	private int index;
	private int prevIndex = 1;
	// Use this for initialization
	
	void Start () {
		// The repeat keeps running in every state; Spawn itself skips frames outside InGame.
		InvokeRepeating("Spawn",startDelay,spawnInterval);	
	}
	
	void  Spawn () {
		
		if(GameManager.GetInstance().getGameState() != GAMESTATES.InGame)
		{
			return;
		}
		var burgerSpawned =  Instantiate(burgers,transform.position,transform.rotation) as GameObject;
		burgerSpawned.tag = "Burger";
		 var slots = GameObject.FindGameObjectsWithTag("Slot");
		
		var slotPos = new Vector3();
		// Retries until a slot right of x = -0.32 is found; with none such free, no burger is dropped.
		if(!System.Array.Exists(slots, slot => slot.transform.position.x > -0.32f))
		{
			Destroy(burgerSpawned);
			return;
		}
		do
		{
			index = UnityEngine.Random.Range(0,slots.Length);
			burgerSpawned.transform.position = slots[index].transform.position;
			slotPos = slots[index].transform.position;
			
		}while(slotPos.x <= -0.32f);
		
		
	
	}
	
	/// <summary>
	/// Each axis becomes scale / MAX × screen size. Equal x and y stay equal: a scale other than 1
	/// uses width for both axes, and exactly 1 uses height. For example, (2,2) on an 800-pixel-wide
	/// screen becomes 2/MAX_WIDTH·800 on both axes.
	/// </summary>
	public void SetSize( Transform charTransform)
	{
		float newWidth ;
		float newHeight;
		var temp = new Vector3();
		
		newWidth = charTransform.localScale.x/GameManager.MAX_WIDTH*100;
		newHeight = charTransform.localScale.y/GameManager.MAX_HEIGHT*100;
		
		temp = charTransform.localScale;
		
		if(temp.x == temp.y )
		{
			if(temp.x != 1)
			{
				temp.y = temp.x = (newWidth/100*Screen.width);
			}
			else
			{
				temp.x = temp.y = (newHeight/100*Screen.height);
			}
			
		}
		else
		{
			temp.x = ((newWidth/100)*Screen.width);
			temp.y = ((newHeight/100)*Screen.height);
		}
		charTransform.localScale = temp;
	}
}
