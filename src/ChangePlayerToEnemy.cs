using UnityEngine;

/// <summary>
/// Lets an enemy turn a placed player character it touches into a random enemy type.
/// </summary>
public class ChangePlayerToEnemy : MonoBehaviour {

	public GameObject[] _enemyType;
	public float beginTime;
	public bool isVisible;
	private Transform Parent;
	public GameObject _particleEffect;
	private bool _convertionStarted;
	private GameObject playerToConvert;
	// Use this for initialization
	void Start () {
	
		_convertionStarted = false;
		isVisible = false;
		Parent = transform.parent.transform;
	}
	
	void LateUpdate()
	{
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(!isVisible && Parent.GetComponent<EnemyMovement>().is_EnemyEntered)
		{
			isVisible = true;
		}
		
		
		// While conversion is pending, one conversion at a time is queued, beginTime after the
		// attack starts.
		if(_convertionStarted && !IsInvoking("ConvertToEnemyOnTouch"))
		{
			Parent.GetComponent<Animator>().SetTrigger("Attack");
			Invoke("ConvertToEnemyOnTouch",beginTime);
		}
		
	}
	
	void  OnTriggerStay  ( Collider coll){
	
		
		// Only characters already placed on the grid can be converted.
		if(!_convertionStarted && coll.tag == "Player" && coll.GetComponent<CharacterProperties>().placedOnGrid)
		{
			
			_convertionStarted = true;
			playerToConvert = coll.gameObject;
		}
		
	}
	
	void ConvertToEnemyOnTouch()
	{
		
		if(isVisible)
		{
			if(playerToConvert != null)
			{
				var randomType = _enemyType[UnityEngine.Random.Range(0,_enemyType.Length)];
				Instantiate(_particleEffect,playerToConvert.transform.position,Quaternion.identity);
				Instantiate(randomType,playerToConvert.transform.position,Quaternion.identity);
				
				// Frees the grid tile so new characters or burgers can use it.
				playerToConvert.GetComponent<Drag>().tileRef.tag = "Slot";
				IncreaseEnemyCount();
				Destroy(playerToConvert);
				LevelManagement.GetInstance().DecreasePlayerCount();
                _convertionStarted = false;
			}
			else
			{
				_convertionStarted = false;
			}
		}
	}
	
	void IncreaseEnemyCount()
	{
		LevelManagement.GetInstance().totalEnemies +=1;
		LevelManagement.GetInstance().Enemies_inField +=1;
		// The share of entered enemies out of the level total, as a percent; e.g. 5 of 10 gives 50.
		LevelManagement.GetInstance().enemyWavePercent = (LevelManagement.GetInstance().enemiesEntered/LevelManagement.GetInstance().totalEnemies)*100;
	}
	
}
