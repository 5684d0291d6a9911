using UnityEngine;

/// <summary>
/// Finds targets for its parent character and fires at them: normal shots, power-up volleys, and a
/// tap-to-target tile bomb. CharacterType holds the tag this range looks for, not the owner's own
/// side.
/// </summary>
public class ShootingRange : MonoBehaviour {
	public float speed = 20f;
	public float shootingRate = 1.5f;
	public GameObject NormalBullet;
	public GameObject PowerUpBullet;
	GameObject parentObject;
	public GameObject enemyInSight;
	public bool enableShoot;
	public bool currentBulletDestroyed = true;
	public Transform bulletSpawnPoint;
	Animator anim;
	public bool hasSpeedThrowPowUp;
	public string CharacterType = string.Empty;
	float DestroyPoint = 12;
	bool startShooting;
	CharacterProperties charProp_Obj;
	GameObject bullet;
	[HideInInspector]
	public bool IsUsingPowerUp;
	CharAudio charAudioObj;
	public GameObject BreatheFire_forDragon;
	Animator dragonPowerUpFireAnimation;
	[HideInInspector]
	public GameObject   lastEnemyEntered, //storing the current last Enemy which was inside the shooting range
						prevEnemyEntered; // temporarily holding current enemy if the enemy is the last one
	public bool isEnemy = false;
	public bool _FixedCollider;
	public bool _detectByMotion = false;
	[HideInInspector]
	public Vector3   startPos,
					 detectByMotion_endPos = Vector3.zero;
	[HideInInspector]
	public Transform EntryCheckPoint; // this gameobject has the current end x position of the oscillating detection range
	public float shootTime = 30; //how long before the enemy shoots an arrow
    public bool firstTime = false; //for optimization issues
	float currTime = 0f; //for shooting calculation in the charactertype enemy

	bool clickStarted = false;
	
	void Awake() {
		//This convertes the degree of Destroy point to width so that it will be device resolution independent
		float _DestroyPoint = (DestroyPoint / GameManager.MAX_WIDTH) * 100;
		DestroyPoint = ((_DestroyPoint / 100) * Screen.width);
	}
	
	void Start() {
		// Any non-empty inspector value becomes "Player". An empty value means this range hunts
		// objects tagged "Enemy".
		if (CharacterType == string.Empty) {
			CharacterType = "Enemy";
		} else {
			CharacterType = "Player";
		}
		
		startShooting = false;
		parentObject = transform.parent.gameObject;
		charProp_Obj = parentObject.GetComponent <CharacterProperties>();

        charAudioObj = parentObject.GetComponent<CharAudio>();
	    anim = parentObject.GetComponent<Animator>();
        if(BreatheFire_forDragon != null)
            dragonPowerUpFireAnimation = BreatheFire_forDragon.GetComponent<Animator>();

		currTime = shootTime;
        
        if (isEnemy) //for detect by collider
            collider.enabled = false;

		//for detecting by the slot status
		EntryCheckPoint = GameObject.FindGameObjectWithTag("EnemyEntryPoint").transform;
		detectByMotion_endPos = EntryCheckPoint.position; //initilizing the end x parameter
		// Keeps the sweep end on this object's own z, so only x and y steer detection.
		detectByMotion_endPos.z = transform.position.z;
	}

	void FixedUpdate() {
		if (GameManager.GetInstance().getGameState() == GAMESTATES.InGame && !charProp_Obj.isFreezed && enableShoot)  { 
			if (_detectByMotion) { // for detecting by motion
				// Motion detection sweeps this object right at 20 units per second and wraps back
				// to startPos.x once it passes the end x. OnTriggerEnter shortens the end x to a
				// caught enemy's x, which keeps the sweep between the start and that enemy.
				transform.Translate (Vector3.right * 20 * Time.deltaTime);
				if (transform.position.x > detectByMotion_endPos.x) {
					Vector3 pPos = transform.position;
					pPos.x = startPos.x;
					transform.position = pPos;
				}

				//here the checking is such that when the enemyInsight is not null and y pos diff of 1 unit or more
				//then make the enemyInSight null
				if (enemyInSight != null) {
					// A y gap of 1 or more means the target is in another lane. The target is
					// dropped and the sweep gets its full length back.
					if (Mathf.Abs (parentObject.transform.position.y - enemyInSight.transform.position.y) >= 1) {
						enemyInSight = null;
						detectByMotion_endPos.x = EntryCheckPoint.position.x; //continue the detection as before
					}
				} else { // when there is no enemy in range and the enemyInSight field is equal to null start detecting
					// With no target, the sweep is rearmed to full length every physics step.
					if (enemyInSight == null) { //explicit check for enenminsight is null!! ALMOST NEEDED
						detectByMotion_endPos.x = EntryCheckPoint.position.x;
					}
				}
			}
		}
	}

	void Update () {
		//checking whether the game state is InGame
		if (GameManager.GetInstance().getGameState() == GAMESTATES.InGame) {
			// Turns the enemy range collider on once, the first frame the enemy counts as entered.
			if(isEnemy && !collider.enabled && parentObject.GetComponent<EnemyMovement>().is_EnemyEntered)          
               collider.enabled = true; 

			//checking whether the
			//character is locked,then we don't want to freeze it
			if (!charProp_Obj.isFreezed) { 
				Shoot();
				// Unity reports a destroyed object as null, so a new shot is only aimed once the
				// previous bullet is gone.
				if (enableShoot && bullet == null) {
					DetectingLastEnemy();
					ShootAtSight();
				}

				if(charProp_Obj.isPowerUpActive) {
					// isPowerUpActive is cleared in this block, so the trigger, sound and 3.5 s
					// timeout each happen once per activation.
					anim.SetTrigger("SuperPower");
					charAudioObj.PlaySound(charAudioObj.powerUpFire,charAudioObj.powerUpFireVolume);
					IsUsingPowerUp = true;

					Invoke("DeactivatePowerUp", 3.5f); 
					//invoking after 3.5 secs so that the dragon the the bullet is not destroyed before PowerUp

					charProp_Obj.isPowerUpActive = false;
				}
				if(IsUsingPowerUp) {
					if(!_FixedCollider)
						charProp_Obj.ChangeSize();
					
					// Runs every frame while the power-up lasts. Each style decides inside when
					// IsUsingPowerUp ends.
					ShootPowerUpBullet();
				}
			} else { //freezing the character i..e.. deactivating the all the functions, for few secs!!
				//setting the animator to it's inital speed!!
				//we should not stop the animator as it may cause some glitches in the animation playback
				if (!IsInvoking("DeactivateFreeze"))
					Invoke("DeactivateFreeze", 5f);
			}
		}

	} //end of the update function

	/// <summary>
	/// Only clears IsUsingPowerUp when the high-rate repeat is running. The other styles clear it
	/// themselves once their shot is made.
	/// </summary>
	void DeactivatePowerUp() {
		charProp_Obj.Disable_BreatheFire(); //Disabling the gameobject

		//End of active state
		if (IsInvoking("ShootBulletAtHighRate")) { //canceling the invoking
			IsUsingPowerUp = false;
			CancelInvoke("ShootBulletAtHighRate");
		}
	}

	void DeactivateFreeze() {
		parentObject.GetComponent<Animator>().speed = 1;
		charProp_Obj.isFreezed = false;
	}

	/*****************************************************Character Shooting Systems***************************************************/
	//These are the Shooting function triggered when a enemy enter the bubble!

	void OnTriggerStay (Collider coll) {
		//if we are detecting the shooting range charactistics by means of a box collider
		if (_detectByMotion == false) {
			//That means the shootingCollider in the enemy
			if (isEnemy) {
				if ((coll.gameObject.tag == CharacterType) && 
				    (coll.transform.FindChild("HeroRange").GetComponent<ShootingRange>().enableShoot) && enemyInSight == null) { //the enemy in sight is the hero
					charAudioObj.PlaySound(charAudioObj.fire, charAudioObj.fireVolume);
					startShooting = true;
					enemyInSight = coll.gameObject;
				}
			}
			//That means the shootingCollider in the Hero
			else {
				if ((IsUsingPowerUp) == false && (coll.gameObject.tag == CharacterType) && (enableShoot) && (enemyInSight == null)) { // the enemy in sight is the enemy
					// Re-arms firing for a fresh target, which allows a Fire trigger even if the
					// last bullet never reported back.
					currentBulletDestroyed = true;//setting the bullet as true so that the character can fire
					startShooting = true;
					enemyInSight = coll.gameObject;
				}
				//This for Detecting the last enemy which entered the shooting bubble
				if ((enableShoot) && (coll.gameObject.tag == "Enemy")) {
					if (prevEnemyEntered == null) {
						// Keeps the enemy with the larger x as the last one. For example, with
						// prev at x 5 and a new one at x 3, last stays at 5.
						prevEnemyEntered = lastEnemyEntered = coll.gameObject;
					} else{ //checking whether the dectected enemy is exactly the last one
					//here if the prevEnemy is positioned greaterthan the currEnemyentered then it is the last 
						if(prevEnemyEntered.transform.position.x > coll.gameObject.transform.position.x)
							lastEnemyEntered = prevEnemyEntered;
						else
							prevEnemyEntered = lastEnemyEntered = coll.gameObject;
					}
				}
			}
		}
	}
	
	void OnTriggerExit (Collider coll) {
		if (_detectByMotion == false) {
			if (coll.gameObject.tag == CharacterType) {
				// Any object with the target tag leaving clears the target, even if it is not the
				// current one. The next OnTriggerStay can then pick a new one.
				enemyInSight = null;
			}
		}
	}

	void OnTriggerEnter (Collider coll) {
		if (enableShoot) {
			if ((IsUsingPowerUp) == false && (coll.gameObject.tag == "Enemy") && (isEnemy == false) && _detectByMotion) {
				if (coll.gameObject != enemyInSight) {
				currentBulletDestroyed = true;
				startShooting = true;
				enemyInSight = coll.gameObject;
				Vector3 enemPos = enemyInSight.transform.position;
				// Shortens the motion sweep to stop at the caught enemy's x.
				detectByMotion_endPos.x = enemPos.x;
				}
			}
			//for self-destruct when enemy collides
			if ((coll.gameObject.tag == "Enemy") && (isEnemy == false)) {
				// Contact by any enemy fires SelfDestruct, whatever the detection mode.
				anim.SetTrigger("SelfDestruct");
				if (prevEnemyEntered == null) {
					prevEnemyEntered = lastEnemyEntered = coll.gameObject;
				} else{ //checking whether the dectected enemy is exactly the last one
				//here if the prevEnemy is positioned greaterthan the currEnemyentered then it is the last 
					if(prevEnemyEntered.transform.position.x > coll.gameObject.transform.position.x)
						lastEnemyEntered = prevEnemyEntered;
					else
						prevEnemyEntered = lastEnemyEntered = coll.gameObject;
				}
			}
		}
	}
	
	void DetectingLastEnemy () {
		//storing the current last enemy!!
		if (prevEnemyEntered != null) {
			// lastEnemyEntered is always set together with or from prevEnemyEntered, so it is
			// non-null here.
			if (prevEnemyEntered.transform.position.x > lastEnemyEntered.transform.position.x) {
				lastEnemyEntered = prevEnemyEntered;
			}
		}
	}
	
	//Setting the animation trigger as Fire
	void ShootAtSight() {
		if (enemyInSight != null && startShooting) {
			ShootBullet();
		}
	}
	
	void ShootBullet() {
		if (currentBulletDestroyed) {
			// currTime counts calls, not seconds. It starts at shootTime, so the first Fire comes
			// on the second call. After a shot it needs 31 increments, so with shootTime 30 the
			// next Fire is on the 32nd call.
			if (currTime > shootTime) {
				anim.SetTrigger("Fire");
				currentBulletDestroyed = false;
				currTime = 0;
			} else
				currTime++;
		}
	}

	//**************************************************Character-Shooting-Functions*************************************************/

	public void Shoot() {
		//Checking whether the Model has stoped using his Power!!
		if (IsUsingPowerUp == false) {
			
			//checking the conditions under which the character can shoot
			if (charProp_Obj.FireBullet) { 
				// Consumed at once, so one FireBullet flag yields exactly one bullet.
				charProp_Obj.FireBullet = false;

                // When firstTime is set, that one shot skips the fire sound.
                if (!firstTime) {
					charAudioObj.PlaySound(charAudioObj.fire, charAudioObj.fireVolume);
				} 
				if (firstTime) {
					firstTime = false;
				}

				//Instantiating the bullet
				GameObject Bullet = Instantiate(NormalBullet, bulletSpawnPoint.position, Quaternion.identity) as GameObject;
				Bullet.GetComponent<Shooting>().damgeAmount  = charProp_Obj.propObj.enemyDamage;
				Bullet.GetComponent<Shooting>().animGameObject = parentObject;
				Bullet.GetComponent<Shooting>().respPlayer = gameObject;
				Shooting BulletShootingScript = Bullet.GetComponent<Shooting>();

				//This is for adding starting point in the Bullet if the bullet is a projectile!!
				switch (Bullet.GetComponent<Shooting>().style) {
				case shootingStyle.Projectile:
					if (enemyInSight != null) { //Using the endPoinTransform as the transform of the endPoint gameobject(previousWay)
						BulletShootingScript.startPos = bulletSpawnPoint.position;
						BulletShootingScript.endPosTransform = enemyInSight.transform;//end point becomes the position of the enemy
						// The arc apex sits midway in x and heightOfProjectile above the start.
						// For example, start (2,1), enemy x 10, height 3 gives helper (6,4,0).
						BulletShootingScript.helperPos.x = (BulletShootingScript.startPos.x + BulletShootingScript.endPosTransform.position.x) / 2; //mid of the beginign nad end point is the helper point
						BulletShootingScript.helperPos.y = BulletShootingScript.startPos.y + BulletShootingScript.heightOfProjectile;
						BulletShootingScript.helperPos.z = 0;
					} else {
						// Destroy is deferred to the end of the frame, so bullet below still
						// refers to it until then.
						Destroy (Bullet);
					}
					break;
				case shootingStyle.NormalShoot:
					if (enemyInSight != null) {
						BulletShootingScript.endPosTransform = enemyInSight.transform;//end point becomes the position of the enemy
					} else {
						Destroy (Bullet);
					}
					break;
				case shootingStyle.FlameThrow:
					if (enemyInSight == null) {
						Destroy (Bullet);
					}
					break;
				case shootingStyle.FlameThrow_HitAndMove:
					if (enemyInSight != null) {
						BulletShootingScript.FlameDestroyPoint = enemyInSight.transform.position.x + BulletShootingScript.distFromInitPoint; //end point becomes the position of the enemy
					} else {
						Destroy (Bullet);
					}
					break;
				case shootingStyle.Boomerang:
					if (lastEnemyEntered != null) {
						// A boomerang flies past the furthest enemy by distFromInitPoint. It needs
						// both a last enemy and a current target, or it is removed.
						Bullet.GetComponent<Shooting>().endPoint = new Vector3 (lastEnemyEntered.transform.position.x + Bullet.GetComponent<Shooting>().distFromInitPoint, Bullet.transform.position.y, Bullet.transform.position.z);
					} else {
						Destroy (Bullet);
					}
					if (enemyInSight == null) {
						Destroy (Bullet);
					}
					break;
				}
				//End of the switch statement
				
				bullet = Bullet;
				print ("hit");
			}
		} //end of the inner if statement
	} //end of the shoot function
	
	//Upgrade in Power has been chosen-then fire different bullets

	private void ShootPowerUpBullet() {
		if (charProp_Obj.FireBullet) {
			//initially IsUsingPowerUp is false!!
			print ("isAPowerUp");
			if (hasSpeedThrowPowUp == false) {
				if (PowerUpBullet.GetComponent<Shooting>().style == shootingStyle.FlameThrow) {
                    if (dragonPowerUpFireAnimation != null)
				        dragonPowerUpFireAnimation.SetTrigger("PowerUp");
					GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.PowerUpActivate, GameManager.GetInstance().soundMangerObj.PowerUpActivateVolume);

					// A flame power-up makes one bullet with power-up damage, then ends.
					charProp_Obj.FireBullet = false;
					GameObject Bullet          = Instantiate(PowerUpBullet, bulletSpawnPoint.position, Quaternion.identity) as GameObject;
					Bullet.GetComponent<Shooting>().damgeAmount  = charProp_Obj.propObj.enemyDamageOnPowerUp;
					Bullet.GetComponent<Shooting>().animGameObject = parentObject;
					Bullet.GetComponent<Shooting>().respPlayer = gameObject;

					//ending condition
					IsUsingPowerUp = false;
				}
				if (PowerUpBullet.GetComponent<Shooting>().style == shootingStyle.Projectile) {
                    if (dragonPowerUpFireAnimation != null)
				        dragonPowerUpFireAnimation.SetTrigger("PowerUp");
					GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.PowerUpActivate, GameManager.GetInstance().soundMangerObj.PowerUpActivateVolume);

					charProp_Obj.FireBullet = false;
					GameObject[] Enemys = GameObject.FindGameObjectsWithTag("Enemy");
					foreach (GameObject Enemy in Enemys) {
						// Fires one arcing bullet at every enemy that has entered the field. The
						// arcs start from the character, not the spawn point.
						if (Enemy.GetComponent<EnemyMovement>().is_EnemyEntered) {
							GameObject Bullet1  = Instantiate(PowerUpBullet, bulletSpawnPoint.position, Quaternion.Euler(0, 0, 0)) as GameObject;
							Bullet1.GetComponent<Shooting>().damgeAmount  = charProp_Obj.propObj.enemyDamageOnPowerUp;
							Bullet1.GetComponent<Shooting>().animGameObject = parentObject;
							Bullet1.GetComponent<Shooting>().respPlayer = gameObject;

							Shooting BulletShootingScript = Bullet1.GetComponent<Shooting>();

							//This is for adding starting point in the Bullet if the bullet is a projectile!!

							BulletShootingScript.startPos = parentObject.transform.position;
							BulletShootingScript.endPosTransform = Enemy.transform;
							//end point becomes the position of the enemy

							BulletShootingScript.helperPos.x = (BulletShootingScript.startPos.x + BulletShootingScript.endPosTransform.position.x) / 2; //mid of the beginign nad end point is the helper point
							BulletShootingScript.helperPos.y = BulletShootingScript.startPos.y + BulletShootingScript.heightOfProjectile;
							BulletShootingScript.helperPos.z = 0 ;
							
						}
					} //end of the for loop
					IsUsingPowerUp = false; // Stopping the Enxt bullet from being shot after using Power up...!!
				} 

				else if (PowerUpBullet.GetComponent<Shooting>().style == shootingStyle.HeadBombProjectile) {
					// Shows every tile as a target. FireBullet is not cleared here, so this branch
					// runs each frame until chooseTargetTile ends the power-up.
					foreach (GameObject TileLocations in tiles.Tiles) {
						TileLocations.renderer.enabled = true;
					}
					chooseTargetTile(PowerUpBullet);

				} 
                else if (PowerUpBullet.GetComponent<Shooting>().style == shootingStyle.StaticFire) {
                    charProp_Obj.FireBullet = false;
                    IsUsingPowerUp = false; //Ending condition

                    if (dragonPowerUpFireAnimation != null)
				        dragonPowerUpFireAnimation.SetTrigger("PowerUp");
                    GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.PowerUpActivate, GameManager.GetInstance().soundMangerObj.PowerUpActivateVolume);

					// No bullet is made for this style. It only hands damage and owner to the
					// dragon's breath object.
					BreatheFire_forDragon.GetComponent<Shooting>().damgeAmount = charProp_Obj.propObj.enemyDamageOnPowerUp;
					BreatheFire_forDragon.GetComponent<Shooting>().animGameObject = parentObject;
                }
			} else {
				//Here to shoot the bullets in high rate!!
                if (dragonPowerUpFireAnimation != null)
				    dragonPowerUpFireAnimation.SetTrigger("PowerUp");
				charProp_Obj.FireBullet = false;
				// Fires every 0.5 s from now until DeactivatePowerUp cancels it. This fits about
				// seven or eight shots in the 3.5 s window.
				InvokeRepeating("ShootBulletAtHighRate", 0f, 0.5f);
			} //end of the inner if loop
		}
		
	} //end of the function

	void ShootBulletAtHighRate() {
		GameObject Bullet  = Instantiate(PowerUpBullet, bulletSpawnPoint.position, Quaternion.Euler(0, 0, 0)) as GameObject;
		Bullet.GetComponent<Shooting>().damgeAmount  = charProp_Obj.propObj.enemyDamageOnPowerUp;
		Bullet.GetComponent<Shooting>().animGameObject = parentObject;
		
		Shooting BulletShootingScript = Bullet.GetComponent<Shooting>();
		//This is for adding starting point in the Bullet if the bullet is a projectile!!
		
		switch (Bullet.GetComponent<Shooting>().style) {
		case shootingStyle.Projectile:
			//no enemy to arc at: no bullet
			if (enemyInSight == null) {
				Destroy(Bullet);
				break;
			}
			BulletShootingScript.startPos = parentObject.transform.position;
			BulletShootingScript.endPosTransform = enemyInSight.transform;
			//end point becomes the position of the enemy
			
			BulletShootingScript.helperPos.x = (BulletShootingScript.startPos.x + BulletShootingScript.endPosTransform.position.x) / 2; //mid of the beginign nad end point is the helper point
			BulletShootingScript.helperPos.y = BulletShootingScript.startPos.y + BulletShootingScript.heightOfProjectile;
			BulletShootingScript.helperPos.z = 0 ;
			break;
		case shootingStyle.NormalShoot:
			//this for destory bullets if enemys are not there
			if (BreatheFire_forDragon != null && enemyInSight == null) {
				Destroy(Bullet);
			}
			anim.SetTrigger("Fire");
			break;
		case shootingStyle.Boomerang:
			if (lastEnemyEntered != null) {
				// High-rate boomerangs always fly to the screen-scaled DestroyPoint.
				Bullet.GetComponent<Shooting>().endPoint = new Vector3 (DestroyPoint, Bullet.transform.position.y, Bullet.transform.position.z);
			} else if (lastEnemyEntered == null) {
				Bullet.GetComponent<Shooting>().endPoint = new Vector3 (DestroyPoint, Bullet.transform.position.y, Bullet.transform.position.z);
			}
			break;
		}
		//End of the switch statement
		bullet = Bullet;
		print ("hit");
	}

	private void chooseTargetTile(GameObject bullet) {
		// A target needs a full press and release. The press sets clickStarted, and a release on a
		// later frame aims.
		if (Input.GetMouseButtonDown(0)) { // For any platform
			clickStarted = true;
		} else if (Input.GetMouseButtonUp(0) && clickStarted) {
            if (dragonPowerUpFireAnimation != null)
				dragonPowerUpFireAnimation.SetTrigger("PowerUp");
			foreach (GameObject TileLocations in tiles.Tiles) {
				TileLocations.renderer.enabled = false; //turnoff the hover state;
			}
			charProp_Obj.FireBullet = false;
			charProp_Obj.isPowerUpActive = false;
			//resetting the clickLevers
			clickStarted = false;
			IsUsingPowerUp = false; //ending condition!!
			
			Ray ray;
			RaycastHit hit;
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			// Only hits within 100 units on a "Slot" or "slot_occupied" tile count.
			if (Physics.Raycast(ray, out hit, 100) ) {
				if (hit.collider.tag == "Slot" || hit.collider.tag == "slot_occupied") {
					GameManager.GetInstance().soundMangerObj.PlaySound(GameManager.GetInstance().soundMangerObj.PowerUpActivate, GameManager.GetInstance().soundMangerObj.PowerUpActivateVolume);

					GameObject BulletObj = Instantiate(bullet, bulletSpawnPoint.position, Quaternion.Euler(0, 0, 0)) as GameObject;
					Shooting BulletPropertyObj = BulletObj.GetComponent<Shooting>();
					BulletPropertyObj.Tile_Targeted = hit.collider.gameObject;
					BulletPropertyObj.damgeAmount = charProp_Obj.propObj.enemyDamageOnPowerUp;
					BulletPropertyObj.animGameObject = parentObject;
					BulletPropertyObj.respPlayer = gameObject;
					
					//punching the startPos, endPosTransform, startPos of the projectile
					//This is for adding starting point in the Bullet if the bullet is a projectile!!							
					BulletPropertyObj.startPos = parentObject.transform.position;
					BulletPropertyObj.endPosTransform = BulletPropertyObj.Tile_Targeted.transform;
					//end point becomes the position of the tile which has been touched
					
					BulletPropertyObj.helperPos.x = (BulletPropertyObj.startPos.x + BulletPropertyObj.endPosTransform.position.x) / 2; //mid of the beginign nad end point is the helper point
					BulletPropertyObj.helperPos.y = BulletPropertyObj.startPos.y + BulletPropertyObj.heightOfProjectile;
					BulletPropertyObj.helperPos.z = 0 ;
					return;
				}
			}
			//Only if the player doesn't touch the any correct tile position,he will get another chilly
			//Restoring back the slot to continue it's usage
			GameManager.GetInstance().powerUpSlot [GameManager.GetInstance()._TotalChillies].SetActive(true);
			GameManager.GetInstance()._TotalChillies += 1;
		}
	} //end of the function
	
} //end of the class
