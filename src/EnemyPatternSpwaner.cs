/*
 * Moves a spawn marker left while the game is InGame and no objective is on. Once it is within 1
 * unit of the EnemyEntryPoint-tagged object, it spawns enemyChar at a screen-scaled copy of its
 * position and destroys itself.
 */
using UnityEngine;

public class EnemyPatternSpwaner : MonoBehaviour {
		
		
	
		public GameObject enemyChar;
		public float _Zoffset;
		[HideInInspector]
		public Transform EntryPoint;
		[HideInInspector]
		private float intPosX;
		[HideInInspector]
		private float intPosY;
		public float Speed = 0.25f;
		
		void Start()
	   {
		  EntryPoint = GameObject.FindGameObjectWithTag ("EnemyEntryPoint").transform;
		
		}
	
		public Vector3 SetInitPos()
		{
				Vector3 Pos = transform.position;
				Pos.z = _Zoffset;
		
				// Each axis keeps its share of MAX_WIDTH or MAX_HEIGHT on the screen; for example,
				// x 5 of width 20 on an 800-pixel screen gives 200.
				float Percentage_posX = (transform.position.x / GameManager.MAX_WIDTH) * 100.0f;
				float Percentage_posY = (transform.position.y / GameManager.MAX_HEIGHT) * 100.0f;
		
				intPosX = (Percentage_posX / 100) * Screen.width;
				intPosY = (Percentage_posY / 100) * Screen.height;
		
				Pos.x = intPosX; 
				Pos.y = intPosY;
				return Pos;
		}
	
	
	  	void Update () {
	
	
			if (GameManager.GetInstance ().getGameState () == GAMESTATES.InGame && !LevelManagement.GetInstance ().isObjectiveOn) 
			{
				transform.Translate (Vector3.left * Speed * Time.deltaTime);
				if (transform.position.x < EntryPoint.transform.position.x + 1) {
					
					GameObject Enemy = Instantiate(enemyChar, SetInitPos(),Quaternion.identity) as GameObject;
					Destroy(this.gameObject);
				}
			}
		}
		
	}
