/*
 * Builds a grid of tile objects at start-up from a 0/1 pattern stored in the JSON resource
 * JsonFiles/PATTERN. Awake first rescales the grid origin from GameManager's reference size to the
 * current screen. Start then parses the pattern into blocks and instantiates a Slot-tagged tile
 * for each cell holding 1. Every tile created is added to the static Tiles list. SetSize applies
 * the same reference-to-screen scaling to any transform.
 */
using UnityEngine;
using System.Collections.Generic;

public class tiles : MonoBehaviour {


	public GameObject tile;

	/// <summary>
	/// Because the list is static, tiles from every instance collect in this one list.
	/// </summary>
	public static List<GameObject> Tiles = new List<GameObject>();


	private int MAXCol;
	private int MAXRow;
	private float zVal;
	public int[,] blocks; 
	private JSONObject j_obj;
	
	//Initial Position
	private float intPosX = -4.595007f; 
	private float intPosY = -5.078865f;



	void Awake()
	{

		SetInitPos ();

	}



	void Start () {
	
		//Get the Data from the JSON File
		TextAsset Data1 = Resources.Load ("JsonFiles/PATTERN") as TextAsset;

		string strJsonData = Data1.text;

		//Make a new JSONObject
		j_obj = new JSONObject (strJsonData, -2, false, false);

		//Get the Dimentions of the array from the file
		MAXRow = j_obj.GetField("PATTERN").list.Count;
		// The column count comes from the first row only.
		MAXCol = j_obj.GetField("PATTERN")[0].list.Count; 

		print (j_obj.GetField ("PATTERN") [MAXRow - 1].list.Count);
		
		//Sets the Dimentions of our Grid
		blocks = new int[MAXRow, MAXCol];

			//Copy the Values from the file
		for (int i = j_obj.GetField("PATTERN").list.Count - 1; i >= 0; i--)
			{
			for (int j = 0; j < j_obj.GetField("PATTERN") [i].list.Count; j++)
				{
					blocks[i,j] = int.Parse( j_obj.GetField("PATTERN") [i] [j].ToString() ) ;
				}
			}  
		

		//Build the grid at run time;
				for (int row = 0; row < MAXRow; row++)
						{
								for (int col = 0; col < MAXCol; col++)
								{
								if (blocks [row, col] == 1)
								{
										

										// Each step in row or column moves the tile by the tile's
										// own scale. zVal grows by 0.005 per tile, so each later
										// tile gets a distinct depth.
										GameObject t = Instantiate(tile, new Vector3(intPosX + tile.transform.localScale.x * col, intPosY + tile.transform.localScale.y* row, zVal), Quaternion.identity) as GameObject;
										zVal += .005f;
										// The name is the row and column numbers joined with no
										// separator; row 2, column 3 gives "23".
										t.name = row + "" + col;
										t.tag = "Slot";
										Tiles.Add (t);
										
								}
								}
						}

	
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetInitPos()
	{
		// This works out to intPosX * Screen.width / MAX_WIDTH. It overwrites its own inputs, so a
		// second call would rescale again.
		float intPer_Xpos =(intPosX /GameManager.MAX_WIDTH)*100; 
		float intPer_Ypos =(intPosY /GameManager.MAX_HEIGHT)*100; 
		
		intPosX = (intPer_Xpos/100)*Screen.width;
		intPosY = (intPer_Ypos/100)*Screen.height;
	}

	public void SetSize(Transform charTransform)
	{
		float intPerX =(charTransform.localScale.x /GameManager.MAX_WIDTH)*100; 
		float intPerY =(charTransform.localScale.y /GameManager.MAX_HEIGHT)*100; 

		// Uniform scales stay uniform, with both axes based on Screen.width. A scale of exactly 1
		// is measured against MAX_HEIGHT instead of MAX_WIDTH.
		if(charTransform.localScale.x == charTransform.localScale.y)
		{
			if(charTransform.localScale.x != 1)
				charTransform.localScale = new Vector3((intPerX/100)*Screen.width,(intPerX/100)*Screen.width,charTransform.localScale.z);
			else
				charTransform.localScale = new Vector3((intPerY/100)*Screen.width,(intPerY/100)*Screen.width,charTransform.localScale.z);
		}
		else
		charTransform.localScale = new Vector3((intPerX/100)*Screen.width,(intPerY/100)*Screen.height,charTransform.localScale.z);
	}

}
