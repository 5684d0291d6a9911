using UnityEngine;

/// <summary>
/// Moves an enemy leftwards, blocks it against defenders and applies hits from bullets, bombs and
/// jelly. It also counts the enemy as passed or killed. Enemies not on the left layer start
/// invisible and without a collider until they cross the entry point.
/// </summary>
public class EnemyMovement : MonoBehaviour {
	
	public CharacterProperties charProp_Obj;
	public float speed = 5.0f;  // character speed
	[HideInInspector]
	public Transform EntryCheckPoint;
	[HideInInspector] //for avoiding all parent enemies can't check
	public bool stopWalking ;// for changing to stop animation 
	GameObject playerChar ; // For passing player gameObject to CharacterProperties
	public GameObject BurgerPrefab;
	public Animator playerAnim;  //player animation object for damage
	Animator  enimAnim;  //enemy character Animator obj
	public Animator bulletAnim;  //for dragon
	CharAudio CharAudioObj;
	CharAudio playerAudioObj ;
	float endZone;		// variable for set enemy destroying point in the game
	float initSpeed;      // For character speed
	public Material[] spriteMaterial;
	public bool isLeftLayer ;
	public SpriteRenderer thisSprite;
	public bool is_EnemyEntered;
	public bool takeChildAnimator; //for character sprite children objects
	public GameObject[] spriteParts;
	public bool EnemyFreezed;
	GameObject respBullet;
	bool reduceAlpha;
	int index;
	/// <summary>
	/// Runs before Start so that hidden enemies are already transparent on their first rendered
	/// frame.
	/// </summary>
	void Awake(){
		
		//Setting up endZone as per Screen.width instead of static declaration 
		endZone = -8.5f;
		// The edge position is scaled from a 1024-pixel reference width, so it becomes -8.5 *
		// Screen.width / 1024. For example, a 2048-wide screen gives an endZone of -17.
		float Percentage_posX = (endZone / GameManager.MAX_WIDTH) * 100;
		endZone = (Percentage_posX / 100.0f) * Screen.width ;

		// Enemies on the left layer stay visible. All others are fully transparent until something
		// fades them.
		if(!isLeftLayer){
			if(spriteParts.Length > 0){
				for(int i=0;i< spriteParts.Length; i++){
					spriteParts[i].transform.GetComponent<SpriteRenderer>().color = new Color(0,0,0,0);
				}
			}
			else {
				transform.GetComponent<SpriteRenderer>().color = new Color(0,0,0,0);
			}
		}

	}// Awake
	
	// Initialisation
	void Start () {
		
		// The sprite parts begin with the normal material, spriteMaterial[0], and zero alpha.
		// Index 1 is reserved for the frozen look.
		if(spriteParts.Length > 0){
			for(int i=0;i< spriteParts.Length; i++){
				spriteParts[i].GetComponent<SpriteRenderer>().material = spriteMaterial[0];
				Color enemySpriteAlpha = spriteParts[i].GetComponent<SpriteRenderer>().color;
				enemySpriteAlpha.a = 0f;
				spriteParts[i].GetComponent<SpriteRenderer>().color = enemySpriteAlpha;
			}
		}
		thisSprite = GetComponent<SpriteRenderer>() ;
		EntryCheckPoint = GameObject.FindGameObjectWithTag("EnemyEntryPoint").transform;
		// Left-layer enemies count as already entered, so they never run the entry logic or count
		// towards the wave.
		is_EnemyEntered = isLeftLayer;
		// The collider stays off until the enemy passes the entry point, so defenders and bullets
		// cannot touch it off-screen.
		if(collider != null && !isLeftLayer){
			collider.enabled = false;
		}
		// This keeps the configured speed so Defrost can restore it after a freeze sets speed to
		// 0.
		initSpeed = speed;
		charProp_Obj = GetComponent<CharacterProperties>() ;
		stopWalking = false;
		playerChar = null;
		// Some enemies keep their Animator on the first child rather than on this object.
		if ( !takeChildAnimator ){
			enimAnim = GetComponent<Animator> ( ) ;
		}
		else {
			enimAnim = transform.GetChild(0).GetComponent<Animator>();
		}
		CharAudioObj = gameObject.GetComponent<CharAudio>();

	}// Initialisazion
	
	// Update
	void Update () {  // updating frame with time.deltatime wise
		//for pause and play 
		    if(GameManager.GetInstance().getGameState() == GAMESTATES.InGame)
			{
				// Nothing moves or fights while an objective is on, even though the game state is
				// InGame.
				if(LevelManagement.GetInstance().isObjectiveOn == false)
				{
					if(!is_EnemyEntered){
						ActivateCollider();
					}
					
					// A hit flash fades back only while the enemy can move. Frozen or bomb-killed
					// enemies have a speed of 0 and keep their current alpha.
					if(speed > 0) {
						KeepAlphaZero();
					}

					if (!stopWalking) {  //if there is no blockage character keeps on walking unless find something
						transform.Translate(Vector3.left * speed * Time.deltaTime);
						// Past the end zone, a non-left-layer enemy counts as passed. Reaching
						// _MaxEnemyCOUNT passes ends the game. The object is destroyed either way.
						if ( transform.position.x < endZone ) { 
							//checking that enemy is on the left layer or not
							if(!isLeftLayer){
								LevelManagement.GetInstance().Enemies_inField--;
								GameManager.GetInstance()._EnemyPassed++;
								
								LevelManagement.GetInstance().NotificationMessage = "!! Warning !!";
								NotificationScroll.isBlinkText = true;
								
								if (GameManager.GetInstance()._EnemyPassed >= GameManager.GetInstance()._MaxEnemyCOUNT){
									GameManager.GetInstance().setGameState(GAMESTATES.GameOver);
								}
							}
							Destroy (gameObject) ;
						}
					}
					else if (stopWalking && playerChar != null ) {
						// If Enemies blocked by characters
						CharacterProperties characterPro = playerChar.GetComponent<CharacterProperties> ();
						if(!EnemyFreezed){
							// Damage is applied per second, because it is scaled by frame time. A
							// frozen enemy deals no damage while it stays blocked.
							characterPro.propObj.health -= charProp_Obj.propObj.enemyDamage * Time.deltaTime;
							if(playerAnim!=null && characterPro.propObj.health > 0){
								// This is the defender's remaining health as a percentage for its
								// animator. For example, 30 health out of 120 total gives 25.
								float healthper = characterPro.propObj.health / characterPro.Totalhealth * 100;
							playerAnim.SetFloat("Health",healthper);
							}
							enimAnim.SetTrigger ( "Attack" );   //attacking animation condition goes here
							
							enimAnim.SetBool("WalkBool",false);
						}
						
						playerAudioObj = playerChar.GetComponent<CharAudio>();
						// When the blocking defender dies, its slot is freed and the enemy resumes
						// walking. The defender is removed after its death animation has had one
						// second.
						if ( characterPro.propObj.health <= 0f ){
							LevelManagement.GetInstance().DecreasePlayerCount();
							playerChar.collider.enabled = false;
							playerAudioObj.PlaySound(playerAudioObj.death, playerAudioObj.deathVolume);
							
							stopWalking = false ;
							playerChar.GetComponent<Drag>().tileRef.tag = "Slot";
							enimAnim.SetBool("WalkBool",true);
						
							print ( "lol" );
							print ( "Dead Player" );
							if(playerAnim!=null){
							playerAnim.SetTrigger("Dead"); //playable character dead animation goes here
							}
							LeaderBoards.GetInstance()._maxPlayerDeaths++;
							Destroy(playerChar, 1f) ; // destroy player char after 1 second
							// Clearing the reference stops the same dead defender from being
							// counted again on later frames.
							playerChar = null;
						}
					}
					else if(stopWalking && playerChar == null)
					{
						// Corner case - When player gets destroyed by something before starting 
						// playerChar == null
						stopWalking = false;

					}
				}
			}
			else if(GameManager.GetInstance().getGameState() == GAMESTATES.Paused)
			{
				//Pausing walking sound
				CharAudioObj.PauseSound();
			}
			else if(GameManager.GetInstance().getGameState() == GAMESTATES.Resume)
			{
				//Resuming walking sound
				CharAudioObj.ResumeSound();
			}
			else if(GameManager.GetInstance().getGameState() == GAMESTATES.GameOver)
			{
				//Stoping walking sound
				CharAudioObj.StopSound();
			}
	}// Update
	
	
	/// <summary>
	/// This runs every physics step while overlapping. Each case therefore checks that health is
	/// above 0, or that the enemy is not yet stopped, so one contact is not applied again.
	/// </summary>
	void OnTriggerStay( Collider coll ) {  // Tiggering OnTriggerStay("bullet")
		
		switch( coll.gameObject.tag ){
			
		case "bullet":
			
			// Only static-fire and head-bomb projectiles deal damage here, once per overlap step.
			// Other bullet styles are handled once in OnTriggerEnter.
			if( coll.GetComponent<Shooting>().style == shootingStyle.StaticFire || coll.GetComponent<Shooting>().style == shootingStyle.HeadBombProjectile)
			{
				
			if(charProp_Obj.propObj.health > 0)
				{	
					enimAnim.SetTrigger( "Hit" );
				
					if(speed > 0)
					{
						if(spriteParts.Length > 0){
							for(int i=0;i<spriteParts.Length; i++){
								Color enemySpriteAlpha = spriteParts[i].transform.GetComponent<SpriteRenderer>().color;
								enemySpriteAlpha.a = 0.5f;
								spriteParts[i].transform.GetComponent<SpriteRenderer>().color = enemySpriteAlpha;
								reduceAlpha = true;
							}
						}else {
							Color enemySpriteAlpha = transform.GetComponent<SpriteRenderer>().color;
							enemySpriteAlpha.a = 0.5f;
							transform.GetComponent<SpriteRenderer>().color = enemySpriteAlpha;
							reduceAlpha = true;
						}
					}
					
					charProp_Obj.propObj.health -= coll.gameObject.GetComponent<Shooting>().damgeAmount;
					
					// The collider is disabled before the delayed Destroy. Without that, further
					// triggers during the 0.8 second death could decrement Enemies_inField or add
					// kills a second time.
					if( charProp_Obj.propObj.health <= 0 ){
						enimAnim.speed = 1;
						enimAnim.SetTrigger("Dead");
					
						//Enemy Dead Sound
						CharAudioObj.PlaySound(CharAudioObj.death, CharAudioObj.deathVolume);
						print ( "DeadMeat" );
						gameObject.collider.enabled = false;
						LevelManagement.GetInstance().Enemies_inField--;
						Destroy (gameObject, 0.8f) ;
						//This condition check for Dragon's breatheFire to
						//appear even after character is destroyed
						if(coll.GetComponent<Shooting>().respPlayer != null){
							// Without the dragon's fire breath, the bullet is removed. With it,
							// the bullet is kept so the flame can outlive this enemy. Either way,
							// the shooter is told its current bullet is spent.
							if(coll.GetComponent<Shooting>().respPlayer.GetComponent<ShootingRange>().BreatheFire_forDragon == null){
							Destroy(coll.gameObject, coll.GetComponent<Shooting>()._bulletDestroyTime);
							coll.GetComponent<Shooting>().respPlayer.GetComponent<ShootingRange>().currentBulletDestroyed = true;
							}
							else {
								//This boolean is True because Dragons breath_fire
								//should appear even after the character is destroyed
								coll.GetComponent<Shooting>().respPlayer.GetComponent<ShootingRange>().currentBulletDestroyed = true;
							}
						}
						else {
							Destroy(coll.gameObject, coll.GetComponent<Shooting>()._bulletDestroyTime);
						}
					
						LeaderBoards.GetInstance()._maxEnemyKills++;
					}
				}	
			}
			
			break;
		
		case "Bomb":
				// A placed bomb kills this enemy outright and removes itself, freeing its slot and
				// lowering the player count. The placedOnGrid check ignores a bomb that is still
				// being dragged.
				if(charProp_Obj.propObj.health > 0 && coll.gameObject.GetComponent<CharacterProperties>().placedOnGrid){
				enimAnim.speed = 1;
				coll.gameObject.GetComponent<Animator>().SetTrigger("Dead"); //playable bomb dead animation goes here
				coll.enabled = false;
				
				if(coll.gameObject.GetComponent<Drag>().tileRef != null){
					coll.gameObject.GetComponent<Drag>().tileRef.tag = "Slot" ;
				}
				Destroy(coll.gameObject, 0.75f) ;
				LevelManagement.GetInstance().DecreasePlayerCount(); // for decreasing player count manually
				
				//str8aht kill enemy and destroy playable bomb
				//whole process
				speed = 0;
				enimAnim.SetTrigger( "Dead" );
				
					playerAudioObj = coll.gameObject.GetComponent<CharAudio>();
					playerAudioObj.PlaySound(playerAudioObj.death, playerAudioObj.deathVolume);
					//Enemy Dead Sound
					CharAudioObj.PlaySound(CharAudioObj.death, CharAudioObj.deathVolume);
					print ( "DeadMeat" );
					gameObject.collider.enabled = false;
					LevelManagement.GetInstance().Enemies_inField--;
					LeaderBoards.GetInstance()._maxEnemyKills++;
					Destroy (gameObject, 0.8f) ;
				}
			break;
		
		case "Player_jelly":
			// A placed jelly freezes the enemy for 12 seconds. Speed and animator speed drop to 0,
			// and the frozen material at index 1 is tinted green. The jelly itself is consumed.
			if(charProp_Obj.propObj.health > 0 && coll.gameObject.GetComponent<CharacterProperties>().placedOnGrid){
				EnemyFreezed = true;
				speed = 0;
				
				if(spriteParts.Length > 0){
					for(int i=0;i< spriteParts.Length; i++){
						spriteParts[i].GetComponent<SpriteRenderer>().material = spriteMaterial[1];
						Color enemySpriteAlpha = spriteParts[i].GetComponent<SpriteRenderer>().color;
						enemySpriteAlpha.a = 1f;
						spriteParts[i].GetComponent<SpriteRenderer>().color = enemySpriteAlpha;
						// This colour assignment replaces the alpha-only change just above, so the
						// part shows as solid green.
						spriteParts[i].GetComponent<SpriteRenderer>().color = Color.green;
						enimAnim.speed = 0;
					}
				}
				else {
					GetComponent<SpriteRenderer>().material = spriteMaterial[1];
					Color enemySpriteAlpha = GetComponent<SpriteRenderer>().color;
					enemySpriteAlpha.a = 1f;
					GetComponent<SpriteRenderer>().color = enemySpriteAlpha;
					GetComponent<SpriteRenderer>().color = Color.green;
					enimAnim.speed = 0;
				}
				
				coll.enabled = false;
				// The jelly's tile is tagged "Slot" again so a new defender can be placed there.
				coll.gameObject.GetComponent<Drag>().tileRef.tag = "Slot" ;
				CharAudio playerAudio = coll.gameObject.GetComponent<CharAudio>();
				playerAudio.PlaySound(playerAudio.death, playerAudio.deathVolume);
				Destroy(coll.gameObject, 0.3f) ;
				LevelManagement.GetInstance().DecreasePlayerCount();
				
				CallDefrost(12f);
			}
			break;
		
		case "Player":
			// The enemy stops only at a defender whose first child has shooting enabled, and only
			// while it is not already blocked. It also ignores contact while its own collider is
			// tagged "Finish".
			if(charProp_Obj.propObj.health > 0 && !stopWalking) { 
				if(coll.gameObject.transform.GetChild(0).GetComponent<ShootingRange>().enableShoot && collider.tag != "Finish"){
					print ( "stop" );
					stopWalking = true ;
					playerChar = coll.gameObject;
					if(playerChar!= null){
					playerAnim = playerChar.GetComponent<Animator> ();
					}
				}
				
			}
			break;

		}//switch- trigger enters
		
	}//Trigger stays or ENter
	

	/// <summary>
	/// This applies one hit per bullet entry, for the styles that should not deal damage
	/// continuously.
	/// </summary>
	void OnTriggerEnter( Collider coll ) {  // Tiggering OnTriggerEnter("bullet")
		switch(coll.gameObject.tag){ // as compared with bullet object tag only
	
			case "bullet":
			if(charProp_Obj.propObj.health > 0)
			{
				switch(coll.GetComponent<Shooting>().style){
				
				case shootingStyle.NormalShoot:
						if ( enimAnim != null ){
						enimAnim.SetTrigger( "Hit" );
						}
					
					if(spriteParts.Length > 0){
						for(int i=0;i<spriteParts.Length; i++){
							Color enemySpriteAlpha = spriteParts[i].transform.GetComponent<SpriteRenderer>().color;
							enemySpriteAlpha.a = 0.5f;
							spriteParts[i].transform.GetComponent<SpriteRenderer>().color = enemySpriteAlpha;
							reduceAlpha = true;
						}
					}else {
						Color enemySpriteAlpha = transform.GetComponent<SpriteRenderer>().color;
						enemySpriteAlpha.a = 0.5f;
						transform.GetComponent<SpriteRenderer>().color = enemySpriteAlpha;
						reduceAlpha = true;
					}
					
					charProp_Obj.propObj.health -= coll.gameObject.GetComponent<Shooting>().damgeAmount;
					
					if( charProp_Obj.propObj.health <= 0 ){
						enimAnim.speed = 1;
						gameObject.collider.enabled = false;
						LevelManagement.GetInstance().Enemies_inField -= 1;
					enimAnim.SetTrigger("Dead");
					
						//Enemy Dead Sound
					CharAudioObj.PlaySound(CharAudioObj.death, CharAudioObj.deathVolume);
					print ( "DeadMeat" );
					LeaderBoards.GetInstance()._maxEnemyKills += 1;
					Destroy (gameObject, 0.8f) ;
					}
					// Destructible bullets are disabled at once so they cannot hit twice. The
					// blast runs 0.1 seconds later, and the bullet is removed after
					// _bulletDestroyTime. Indestructible bullets pass on and may hit further
					// enemies.
					if(!coll.gameObject.GetComponent<Shooting>()._isIndestructable){
					
						coll.enabled = false;
						//Enemy Hit Sound
						CharAudio bulletAudio = coll.gameObject.GetComponent<CharAudio>();
						bulletAudio.PlaySound(bulletAudio.hit, bulletAudio.hitVolume);
						// The "BIN" enemy plays an extra hit sound. Its appear and walk sounds are
						// restarted one second later.
						if(gameObject.name == "BIN(Clone)"){
							CharAudioObj.PlaySound(CharAudioObj.BinHit, CharAudioObj.BinHitVolume);
							Invoke("ResetWalkSound", 1.0f);
						}
						print("Sound played !");
							
						respBullet = coll.gameObject; // getting bullet object in respBullet object
						Invoke("StopBullet" , 0.1f);  // stops the bullet and plays its blast effect
						//character sprite can be destoyed as well as we can explode the bullet after collision..may be enemy is dead
						if(coll.GetComponent<Shooting>().respPlayer != null){
							coll.GetComponent<Shooting>().respPlayer.GetComponent<ShootingRange>().currentBulletDestroyed = true;
						}
						
						Destroy(coll.gameObject, coll.GetComponent<Shooting>()._bulletDestroyTime); 
						print ( "hit1" ) ;
					}
				break;
				
				case shootingStyle.FlameThrow:
						if ( enimAnim != null ){
				enimAnim.SetTrigger( "Hit" );
						}
				
				if(spriteParts.Length > 0){
					for(int i=0;i<spriteParts.Length; i++){
						Color enemySpriteAlpha = spriteParts[i].transform.GetComponent<SpriteRenderer>().color;
						enemySpriteAlpha.a = 0.5f;
						spriteParts[i].transform.GetComponent<SpriteRenderer>().color = enemySpriteAlpha;
						reduceAlpha = true;
					}
				}else {
					Color enemySpriteAlpha = transform.GetComponent<SpriteRenderer>().color;
					enemySpriteAlpha.a = 0.5f;
					transform.GetComponent<SpriteRenderer>().color = enemySpriteAlpha;
					reduceAlpha = true;
				}
				
				charProp_Obj.propObj.health -= coll.gameObject.GetComponent<Shooting>().damgeAmount;
				
				if( charProp_Obj.propObj.health <= 0 ){
					enimAnim.speed = 1;
					gameObject.collider.enabled = false;
					LevelManagement.GetInstance().Enemies_inField -= 1;
					enimAnim.SetTrigger("Dead");
					
					//Enemy Dead Sound
					CharAudioObj.PlaySound(CharAudioObj.death, CharAudioObj.deathVolume);
					print ( "DeadMeat" );
					LeaderBoards.GetInstance()._maxEnemyKills += 1;
					Destroy (gameObject, 0.8f) ;
				}
				if(!coll.gameObject.GetComponent<Shooting>()._isIndestructable){
				
					coll.enabled = false;
					//Enemy Hit Sound
					CharAudio bulletAudio = coll.gameObject.GetComponent<CharAudio>();
					bulletAudio.PlaySound(bulletAudio.hit, bulletAudio.hitVolume);
					if(gameObject.name == "BIN(Clone)"){
						CharAudioObj.PlaySound(CharAudioObj.BinHit, CharAudioObj.BinHitVolume);
						Invoke("ResetWalkSound", 1.0f);
					}
					print("Sound played !");
						
					respBullet = coll.gameObject; // getting bullet object in respBullet object
					Invoke("StopBullet" , 0.1f);  // stops the bullet and plays its blast effect
					//character sprite can be destoyed as well as we can explode the bullet after collision..may be enemy is dead
					if(coll.GetComponent<Shooting>().respPlayer != null){
						coll.GetComponent<Shooting>().respPlayer.GetComponent<ShootingRange>().currentBulletDestroyed = true;
					}
						
					Destroy(coll.gameObject, coll.GetComponent<Shooting>()._bulletDestroyTime); 
					print ( "hit1" ) ;
				}
				break;
				
				case shootingStyle.FlameThrow_HitAndMove:
						if ( enimAnim != null ){
				enimAnim.SetTrigger( "Hit" );
						}
				
				if(spriteParts.Length > 0){
					for(int i=0;i<spriteParts.Length; i++){
						Color enemySpriteAlpha = spriteParts[i].transform.GetComponent<SpriteRenderer>().color;
						enemySpriteAlpha.a = 0.5f;
						spriteParts[i].transform.GetComponent<SpriteRenderer>().color = enemySpriteAlpha;
						reduceAlpha = true;
					}
				}else {
					Color enemySpriteAlpha = transform.GetComponent<SpriteRenderer>().color;
					enemySpriteAlpha.a = 0.5f;
					transform.GetComponent<SpriteRenderer>().color = enemySpriteAlpha;
					reduceAlpha = true;
				}
				
				charProp_Obj.propObj.health -= coll.gameObject.GetComponent<Shooting>().damgeAmount;
				
				if( charProp_Obj.propObj.health <= 0 ){
					enimAnim.speed = 1;
					gameObject.collider.enabled = false;
					LevelManagement.GetInstance().Enemies_inField -= 1;
					enimAnim.SetTrigger("Dead");
					
					//Enemy Dead Sound
					CharAudioObj.PlaySound(CharAudioObj.death, CharAudioObj.deathVolume);
					print ( "DeadMeat" );
					LeaderBoards.GetInstance()._maxEnemyKills += 1;
					Destroy (gameObject, 0.8f) ;
				}
				if(!coll.gameObject.GetComponent<Shooting>()._isIndestructable){
				
					coll.enabled = false;
					//Enemy Hit Sound
					CharAudio bulletAudio = coll.gameObject.GetComponent<CharAudio>();
					bulletAudio.PlaySound(bulletAudio.hit, bulletAudio.hitVolume);
					if(gameObject.name == "BIN(Clone)"){
						CharAudioObj.PlaySound(CharAudioObj.BinHit, CharAudioObj.BinHitVolume);
						Invoke("ResetWalkSound", 1.0f);
					}
					print("Sound played !");
						
					respBullet = coll.gameObject; // getting bullet object in respBullet object
					Invoke("StopBullet" , 0.1f);  // stops the bullet and plays its blast effect
					//character sprite can be destoyed as well as we can explode the bullet after collision..may be enemy is dead
					if(coll.GetComponent<Shooting>().respPlayer != null){
						coll.GetComponent<Shooting>().respPlayer.GetComponent<ShootingRange>().currentBulletDestroyed = true;
					}
						
					Destroy(coll.gameObject, coll.GetComponent<Shooting>()._bulletDestroyTime); 
					print ( "hit1" ) ;
				}
				break;
				
				case shootingStyle.Boomerang:
					//Enemy Hit Sound
					CharAudioObj.PlaySound(CharAudioObj.hit, CharAudioObj.hitVolume);
					enimAnim.SetTrigger("Hit");
					if(gameObject.name == "BIN(Clone)"){
						CharAudioObj.PlaySound(CharAudioObj.BinHit, CharAudioObj.BinHitVolume);
						Invoke("ResetWalkSound", 1.0f);
					}
				
					if(spriteParts.Length > 0){
						for(int i=0;i<spriteParts.Length; i++){
							Color enemySpriteAlpha = spriteParts[i].transform.GetComponent<SpriteRenderer>().color;
							enemySpriteAlpha.a = 0.5f;
							spriteParts[i].transform.GetComponent<SpriteRenderer>().color = enemySpriteAlpha;
							reduceAlpha = true;
						}
					}else {
						Color enemySpriteAlpha = transform.GetComponent<SpriteRenderer>().color;
						enemySpriteAlpha.a = 0.5f;
						transform.GetComponent<SpriteRenderer>().color = enemySpriteAlpha;
						reduceAlpha = true;
					}
					
					charProp_Obj.propObj.health -= coll.gameObject.GetComponent<Shooting>().damgeAmount;
					
					if( charProp_Obj.propObj.health <= 0 ){
						enimAnim.speed = 1;
						gameObject.collider.enabled = false;
						LevelManagement.GetInstance().Enemies_inField--;
						enimAnim.SetTrigger("Dead");
						
						//Enemy Dead Sound
						CharAudioObj.PlaySound(CharAudioObj.death, CharAudioObj.deathVolume);
						print ( "DeadMeat" );
						
						if(coll.GetComponent<Shooting>().respPlayer != null){
							coll.GetComponent<Shooting>().respPlayer.GetComponent<ShootingRange>().currentBulletDestroyed = true;
						}
						
						// A boomerang that kills is destroyed immediately rather than after
						// _bulletDestroyTime.
						Destroy(coll.gameObject) ; // destroy player's bullet
						Destroy (gameObject, 0.8f) ;
						LeaderBoards.GetInstance()._maxEnemyKills += 1;
					}
					
					// Boomerangs are never disabled here, so they keep flying after a hit that
					// does not kill.
					if(!coll.gameObject.GetComponent<Shooting>()._isIndestructable){
						//Enemy Hit Sound
						CharAudio bulletAudio = coll.gameObject.GetComponent<CharAudio>();
						bulletAudio.PlaySound(bulletAudio.hit, bulletAudio.hitVolume);
						if(gameObject.name == "BIN(Clone)"){
							CharAudioObj.PlaySound(CharAudioObj.BinHit, CharAudioObj.BinHitVolume);
							Invoke("ResetWalkSound", 1.0f);
						}
						print("Sound played !");
					}
				break;
				
				case shootingStyle.Projectile:
				// to determine collision between enemy and char only gameObject is the enemy obj itself
				
						if(transform == coll.GetComponent<Shooting>().endPosTransform){ // the object itself is End object kind of.
							
							if(spriteParts.Length > 0){
								for(int i=0;i<spriteParts.Length; i++){
									Color enemySpriteAlpha = spriteParts[i].transform.GetComponent<SpriteRenderer>().color;
									enemySpriteAlpha.a = 0.5f;
									spriteParts[i].transform.GetComponent<SpriteRenderer>().color = enemySpriteAlpha;
									reduceAlpha = true;
								}
							}else {
								Color enemySpriteAlpha = transform.GetComponent<SpriteRenderer>().color;
								enemySpriteAlpha.a = 0.5f;
								transform.GetComponent<SpriteRenderer>().color = enemySpriteAlpha;
								reduceAlpha = true;
							}
							
							enimAnim.SetTrigger( "Hit" );
							
							//Enemy Hit Sound
							CharAudioObj.PlaySound(CharAudioObj.hit, CharAudioObj.hitVolume);
							if(gameObject.name == "BIN(Clone)"){
								CharAudioObj.PlaySound(CharAudioObj.BinHit, CharAudioObj.BinHitVolume);
								Invoke("ResetWalkSound", 1.0f);
						}					
							charProp_Obj.propObj.health -= coll.gameObject.GetComponent<Shooting>().damgeAmount;
							
							if( charProp_Obj.propObj.health <= 0 ){
								enimAnim.speed = 1;
								gameObject.collider.enabled = false;
								
								
								// For motion-detecting shooters still standing, the target marker is
								// reset to the entry point and the sight slot is cleared, so the next
								// enemy can be targeted.
								if(coll.gameObject.GetComponent<Shooting>().respPlayer != null && coll.gameObject.GetComponent<Shooting>().respPlayer.GetComponent<ShootingRange>()._detectByMotion){
									coll.gameObject.GetComponent<Shooting>().respPlayer.GetComponent<ShootingRange>().detectByMotion_endPos.x = EntryCheckPoint.position.x;
									coll.gameObject.GetComponent<Shooting>().respPlayer.GetComponent<ShootingRange>().enemyInSight = null ; // opening for other enemies to check in new wave
								}
								
								//Counting total kills
								LevelManagement.GetInstance().Enemies_inField--;
								
								
								enimAnim.SetTrigger("Dead");
					
								//Enemy Dead Sound
								CharAudioObj.PlaySound(CharAudioObj.death, CharAudioObj.deathVolume);
								print ( "DeadMeat" );
								// The projectile kill waits one second before removal, rather than
								// the 0.8 seconds used elsewhere.
								Destroy (gameObject, 1f) ;
								LeaderBoards.GetInstance()._maxEnemyKills += 1;
							}
							if(!coll.gameObject.GetComponent<Shooting>()._isIndestructable){
								//person is dead but bullet will destroy only after enter and exit collison happend
								coll.gameObject.GetComponent<Shooting>().rotSpd = 0 ; // reseting rotSpd
								// Zeroing the spin and rotation leaves the bullet upright for its
								// blast animation.
								coll.transform.rotation = Quaternion.Euler(new Vector3(0,0,0)) ; // this line o code will make the bullet to escape from rotation through enemy and have its properties same from specialAbility
							
								coll.enabled = false;
								respBullet = coll.gameObject; // this approch is used if enemy is killed the bullet stays
							
								respBullet.GetComponent<Shooting>().speed = 0 ;
								
								bulletAnim = respBullet.GetComponent<Animator>();
							
								bulletAnim.SetTrigger( "BlastEffect" );
							
								//Enemy Hit Sound
								CharAudio bulletAudio = coll.gameObject.GetComponent<CharAudio>();
								bulletAudio.PlaySound(bulletAudio.hit, bulletAudio.hitVolume);
							
								if(gameObject.name == "BIN(Clone)"){
									CharAudioObj.PlaySound(CharAudioObj.BinHit, CharAudioObj.BinHitVolume);
									Invoke("ResetWalkSound", 1.0f);
								}
								print("Sound played !");
							
								if(coll.GetComponent<Shooting>().respPlayer != null){
								coll.GetComponent<Shooting>().respPlayer.GetComponent<ShootingRange>().currentBulletDestroyed = true;
								}
							
								Destroy(coll.gameObject, coll.GetComponent<Shooting>()._bulletDestroyTime); 
								print ( "hit1" ) ;
							}
				        }// < bulletPosition === endPositon
						break;
				}
				
				}
			
			break;
		}//switchNormal
	}// TriggerEnter
	
	// Character Defrost after timer ends
	public void CallDefrost( float time )
	{
		// The call is delayed through Invoke, so a second freeze schedules a second Defrost, and
		// the first one to fire ends the freeze.
		Invoke("Defrost",time);
	}
	
	// Stops the responsible bullet and plays its blast effect
	public void StopBullet(){
		respBullet.GetComponent<Shooting>().speed = 0 ;
		bulletAnim = respBullet.GetComponent<Animator>();
		bulletAnim.SetTrigger( "BlastEffect" );
	}
	
	// Restores speed, material and animation after being frozen
	private void Defrost()
	{
		EnemyFreezed = false;
		speed = initSpeed;
		
		if(spriteParts.Length > 0){
			for(int i=0;i< spriteParts.Length; i++){
				spriteParts[i].GetComponent<SpriteRenderer>().material = spriteMaterial[0];
				// Alpha returns to 0, the same state as before any hit.
				spriteParts[i].transform.GetComponent<SpriteRenderer>().color = new Color(0,0,0,0);
				enimAnim.speed = 1;
			}
		}
		else {
				GetComponent<SpriteRenderer>().material = spriteMaterial[0];				
				transform.GetComponent<SpriteRenderer>().color = new Color(0,0,0,0);
				enimAnim.speed = 1;
			}
	}
	
	void GenerateCoin ( Vector3 spawnPoint_Coin ){
	}
	
	void LateUpdate () {
	}//LateUpdate
	
	/// <summary>
	/// This fades the hit flash towards 0, moving 2 * deltaTime of the remaining alpha each frame.
	/// At 60 fps, 0.5 becomes about 0.483 after one frame. The fade stops once alpha is at or below
	/// 0.01.
	/// </summary>
	void KeepAlphaZero () {
		if(reduceAlpha){
			if(spriteParts.Length > 0){
				for(int i=0;i<spriteParts.Length; i++){
					Color enemySpriteAlphaCol = spriteParts[i].GetComponent<SpriteRenderer>().color;
					enemySpriteAlphaCol.a = Mathf.Lerp (enemySpriteAlphaCol.a, 0, 2 * Time.deltaTime);
					// With several parts, any part reaching the threshold ends the fade for all of
					// them.
					if(Mathf.Abs(enemySpriteAlphaCol.a) <= 0.01f){
					reduceAlpha = false;
					}
					spriteParts[i].GetComponent<SpriteRenderer>().color = enemySpriteAlphaCol;
					
				}
			}
			else {
				Color enemySpriteAlphaCol = transform.GetComponent<SpriteRenderer>().color;
				enemySpriteAlphaCol.a = Mathf.Lerp (enemySpriteAlphaCol.a, 0, 2 * Time.deltaTime);
				if(Mathf.Abs(enemySpriteAlphaCol.a) <= 0.01f){
					reduceAlpha = false;
				}
				transform.GetComponent<SpriteRenderer>().color = enemySpriteAlphaCol;
				
				
			}
		}
		
	}//keepAlphaZero
	
	// Restarts appear and walking sounds
	void ResetWalkSound () {
		CharAudioObj.PlaySound(CharAudioObj.appear, CharAudioObj.appearVolume);
		CharAudioObj.PlaySound(CharAudioObj.walk, CharAudioObj.walkVolume, true);
	}
	
	//Enemy Character Activation
	void ActivateCollider () {
		// Entry is counted once per enemy, because is_EnemyEntered is set at the end. The first
		// enemy to enter also plays the wave-approach sound.
		if(transform.position.x <  EntryCheckPoint.position.x){
						Debug.Log("Enemy Entered");
						LevelManagement.GetInstance().enemiesEntered++;
						
			 			if ( LevelManagement.GetInstance().enemiesEntered == 1){
							GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.Initial_WaveApproach, GameManager.GetInstance().soundMangerObj.Initial_WaveApproachVolume);							
						}
						
						// This publishes how far the wave has progressed as the share of entered
						// enemies out of the level total, times 100.
						LevelManagement.GetInstance().enemyWavePercent = LevelManagement.GetInstance().enemiesEntered/LevelManagement.GetInstance().totalEnemies*100;
					
					if(gameObject.name == "MAGICIAN(Clone)"){
						GameObject[] Slots = GameObject.FindGameObjectsWithTag("Slot");
						Vector3 slotPos;

						// This teleports onto a random free slot, picking again until the slot's x
						// position is greater than zero; with no such free slot it stays where it is.
						if(System.Array.Exists(Slots, slot => slot.transform.position.x > 0f))
						do {
							index = Random.Range(0,Slots.Length);
							transform.position = Slots[index].transform.position;
							gameObject.GetComponent<Animator>().SetTrigger("Glow");
							slotPos = Slots[index].transform.position;
						} while(slotPos.x <= 0f);
					}	
					
						CharAudioObj.PlaySound(CharAudioObj.appear, CharAudioObj.appearVolume);
						CharAudioObj.PlaySound(CharAudioObj.walk, CharAudioObj.walkVolume, true);
						Debug.Log("Entered");
						// The collider is enabled only after the enemy has crossed the entry
						// point.
						collider.enabled = true;
						is_EnemyEntered = true;
			          }
	}
	
}//class
