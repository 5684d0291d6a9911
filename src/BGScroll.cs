/*
 * Scrolls a background only while the game is InGame, either by moving the transform left when
 * isManual is set or by shifting the main texture offset by scrollSpeed each second.
 */
using UnityEngine;

public class BGScroll : MonoBehaviour {
	public bool isManual;
	private float offset;
	public float scrollSpeed = 0.5f;
	// Use this for initialization
	void Start () {
	
	}
	
	void  Update () {
		ScrollBG ();
	}
	
	void  ScrollBG()
	{
		if (isManual) {
			if (GameManager.GetInstance().getGameState() == GAMESTATES.InGame) {
				transform.Translate(Vector3.left * scrollSpeed * Time.deltaTime);	
			}
		}
		else
		{
			if(GameManager.GetInstance().getGameState() == GAMESTATES.InGame)
			{
				offset +=scrollSpeed * Time.deltaTime;
				renderer.material.SetTextureOffset("_MainTex",new Vector2(offset, 0));	
			}
			
			
		}
	}
}
