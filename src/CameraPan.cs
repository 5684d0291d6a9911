/*
 * Pans a set of cameras right while the game is in camera-pan mode, then back left, and then hands
 * control to gameplay. Start hides the enemy pattern and the notification and GUI cameras, and
 * rescales EndPoint_X. Update runs PanCamera only in CameraPanMode. Once any camera passes
 * EndPoint_X, every later frame schedules ReturnToBase after TimeDelay. When a camera reaches
 * StartPoint_X, that call sets InGame, re-enables the hidden cameras and the pattern, and destroys
 * this object and the enemy samples.
 */
using UnityEngine;

public class CameraPan : MonoBehaviour {
	
	private bool _isEndReached = false;
	public GameObject enemySamples,enemypattern;
	
	public Camera _notificationCam,GUICam;
	
	int index;
	
	public float StartPoint_X, EndPoint_X;
	public float _speed;
	public Camera[] cameras = new Camera[2];

	public float TimeDelay;

	void Start () 
	{
		enemypattern.SetActive(false);
		_notificationCam.enabled = false;
		GUICam.enabled = false;


		float convertValueX = EndPoint_X;
		float convertPercentX = ((EndPoint_X / GameManager.MAX_WIDTH) * 100);
		// EndPoint_X is given against the 1024-wide reference and scaled to the screen width; for
		// example, 512 on a 2048-wide screen is 50 percent, so it becomes 1024.
		convertValueX = ((convertPercentX / 100) * Screen.width );
		EndPoint_X = convertValueX;

	}
	
	void Update () 
	{
		if(GameManager.GetInstance().getGameState()== GAMESTATES.CameraPanMode)
		{
			PanCamera();
		}
	}


	void PanCamera()
	{
	
		if(!_isEndReached)
		{
			for(index=0;index<cameras.Length;index++)
			{
				cameras[index].transform.Translate(Vector3.right * _speed * Time.deltaTime);
				
				if(cameras[index].transform.position.x > EndPoint_X)
				{
					_isEndReached = true;
					continue;
				}
			}
		}
		else if(_isEndReached)
		{
			// Each ReturnToBase call moves every camera only one frame's step left, so the return
			// is made of these repeated delayed calls.
			Invoke("ReturnToBase",TimeDelay);

		}
		
	}

	void ReturnToBase()
	{
		
		for(index=0;index<cameras.Length;index++)
		{
			cameras[index].transform.Translate(Vector3.left * _speed * Time.deltaTime);
			
			if(cameras[index].transform.position.x <= StartPoint_X)
			{
				GameManager.GetInstance().setGameState(GAMESTATES.InGame);
				_notificationCam.enabled = true;
				GUICam.enabled = true;
				_isEndReached = false;
				
				if(enemypattern!=null)
				{
					enemypattern.SetActive(true);
				}
				
				Destroy(this.gameObject);
				
				if(enemySamples != null)
				{
					Destroy(enemySamples);
				}
				
			}
			
		}
	}


}
