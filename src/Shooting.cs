/*
 * Moves a fired bullet each frame according to its style, and only while the game state is InGame.
 * Straight and flame shots travel right until a cutoff x. Boomerang shots go out to endPoint and
 * back to their spawn point. Projectile shots follow a quadratic curve toward a target transform.
 * When a bullet finishes, the firing object's ShootingRange is usually told through
 * currentBulletDestroyed, and the bullet is destroyed. A hit from a freezing bullet stops and
 * tints an enemy.
 */
using UnityEngine;

public class Shooting : MonoBehaviour
{

	public float speed = 20.0f;

	private float DestroyPoint = 12.0f; // For IPhone

	public bool _isIndestructable;

	[HideInInspector]
	public float damgeAmount;
	public float distFromInitPoint;
	private Vector3 initPos ;

	// For boomerang shoot
	public Vector3 endPoint;
	private bool isEndPt_reached;
	private bool StopProjectile;
	public GameObject animGameObject;
	public Animator anim;
	public GameObject respPlayer;
	public GameObject OnionBlast;


	public shootingStyle style;
	[HideInInspector]
	public float FlameDestroyPoint;

	public bool _CanFreezeEnemy;
	public float _bulletDestroyTime;

	[HideInInspector]
	public GameObject Tile_Targeted;
	GameObject BlastEffect;
	//For Projectile Shoot
	public bool hasRotationInProjectile;
	public Vector3 startPos;
	public Transform endPosTransform;
	public Vector3 helperPos;
	float count = 0; //timer
	public float heightOfProjectile;
	public float rot;// for 360 rotation bullet rotation
	public float rotSpd;
	void Awake ()
	{
		//For IPAD
		float DestroyPtInPercent = DestroyPoint/GameManager.MAX_WIDTH * 100;
		// Net effect is DestroyPoint = 12 * Screen.width / GameManager.MAX_WIDTH; the percentage
		// step cancels out.
		DestroyPoint = (DestroyPtInPercent/100) * Screen.width;
	}

	// Use this for initialization
	void Start () 
	{
		// Spin step for rotating projectiles, a quarter of speed; e.g. speed 20 gives 5.
		rotSpd = speed/4f; // For Projectile Shoot
		isEndPt_reached = false;
		initPos = transform.position;

		if(animGameObject != null)
		{
			anim = animGameObject.GetComponent<Animator>();
		}

		if(respPlayer != null && style == shootingStyle.FlameThrow)
		{
			// Flame cutoff is fixed at spawn from the shooter's x, so later shooter moves do not
			// shift it.
			FlameDestroyPoint = respPlayer.transform.position.x+distFromInitPoint;
		}
		if(style == shootingStyle.HeadBombProjectile)
		{
			// The bomb's first child holds the blast pieces switched on at impact.
			BlastEffect = transform.GetChild(0).gameObject;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(GameManager.GetInstance().getGameState() == GAMESTATES.InGame )
		{
			switch (style) 
			{
			 case shootingStyle.NormalShoot : NormalShoot();
											  break;

			 case shootingStyle.FlameThrow :	FlameThrower();
												break;

			 case shootingStyle.FlameThrow_HitAndMove :	FlameThrower();
														break;
			
			 case shootingStyle.Boomerang :		BoomerangShoot();
												break;

			 case shootingStyle.Projectile :  ProjectileShoot();
												break;

			 case shootingStyle.HeadBombProjectile :  ProjectileShoot_HeadBomb();
														// Within 0.7 units the bomb snaps to the target's x
														// and y, keeps its own z, stops, turns upright and
														// enables its collider.
														if(Vector3.Distance(transform.position,endPosTransform.position) < 0.7f) // For Projectile bullet
													   {
															transform.collider.enabled = true;

															Vector3 v = transform.position;
															v.x = endPosTransform.position.x;
															v.y = endPosTransform.position.y;
															transform.position = v;
															StopProjectile = true;
															collider.enabled = true;
													    	transform.rotation = Quaternion.Euler(Vector3.zero);
															// Blast pieces depend on target height: y 3.38 or
															// more skips the first three children, y -4.2 or
															// less shows only the first six, and other heights
															// show all.
															if(endPosTransform.position.y >= 3.38f)
															{
																for(int i=3;i<BlastEffect.transform.childCount;i++)
															    {	
																	BlastEffect.transform.GetChild(i).gameObject.SetActive(true);
																}
															}
															else if(endPosTransform.position.y <= -4.2f)
															{
																for(int i=0;i<6;i++)
															    {	
																	BlastEffect.transform.GetChild(i).gameObject.SetActive(true);
																}
															}
															else
															{
																for(int i=0;i<BlastEffect.transform.childCount;i++)
															    {	
																	BlastEffect.transform.GetChild(i).gameObject.SetActive(true);
																}
															}
															Destroy(gameObject,1);
													   }
														break;

			}
		}
	}

	void StaticFireShoot()
	{
		if(respPlayer == null)
		{
			if(respPlayer.GetComponent<ShootingRange>().BreatheFire_forDragon == null)
			{
				respPlayer.GetComponent<ShootingRange>().currentBulletDestroyed = true;
				Destroy(gameObject);
			}
		}
		else if(respPlayer.GetComponent<ShootingRange>().BreatheFire_forDragon == null && !respPlayer.GetComponent<ShootingRange>().enemyInSight)
		{
			Destroy(gameObject);
		}
	}

	void NormalShoot()
	{
		// Translate works in local space, so a rotated bullet travels along its own right axis.
		transform.Translate(Vector3.right * speed * Time.deltaTime);
		
		if (transform.position.x > DestroyPoint)
		{ 
			if(respPlayer != null)
				respPlayer.GetComponent<ShootingRange>().currentBulletDestroyed = true;

			Destroy (gameObject);
		}
	}

	void FlameThrower()
	{
		// Past the cutoff the flame stops and is removed after _bulletDestroyTime seconds; the
		// shooter is flagged on each frame until then.
		if(transform.position.x > FlameDestroyPoint)
		{
			if(respPlayer != null)
			respPlayer.GetComponent<ShootingRange>().currentBulletDestroyed = true;

			Destroy (gameObject,_bulletDestroyTime);
		}
		else
		{
			transform.Translate(Vector3.right * speed * Time.deltaTime);
		}
	}

	void BoomerangShoot()
	{
		if(!isEndPt_reached)
			{
				// The outbound leg ends within 0.01 units of endPoint, and the return leg finishes
				// within 0.1 units of initPos.
				if(Vector3.Distance(transform.position, endPoint) >= 0.01f)
				{
					transform.position = Vector3.MoveTowards(transform.position,endPoint,speed * Time.deltaTime);
				}
				else
				{
					isEndPt_reached = true;
				}
			}
		else if(isEndPt_reached)
		{
			if(Vector3.Distance(transform.position, initPos) >= 0.1f)
			{
				transform.position = Vector3.MoveTowards(transform.position,initPos,speed * Time.deltaTime);
			}
			else
			{
				if(respPlayer != null)
				{
					respPlayer.GetComponent<ShootingRange>().currentBulletDestroyed = true;
					anim.SetTrigger("Return");
				}
				Destroy(gameObject);
			}
		}
	}

	void ProjectileShoot()
	{
		// Losing the target ends the shot at once and notifies the shooter.
		if(endPosTransform != null)
		{
			Projectile(startPos,endPosTransform.position);
		}
		else if(endPosTransform == null)
		{
			if(respPlayer != null)
				{
					respPlayer.GetComponent<ShootingRange>().currentBulletDestroyed = true;
				}
				Destroy(gameObject);
		}
	}

	void ProjectileShoot_HeadBomb()
	{
		if(endPosTransform != null && !StopProjectile)
		{
			Projectile(startPos,endPosTransform.position);
		}	
	}


	void Projectile(Vector3 p1,Vector3 p2)
	{
		// De Casteljau step for a quadratic Bezier at t = count: lerp start to helper, helper to
		// end, then between those two. E.g. start (0,0), helper (2,4), end (4,0) and count 0.5
		// give a (1,2), b (3,2) and position (2,2).
		Vector3 a = p1 + (helperPos - p1) * count;
		Vector3 b = helperPos + (p2 - helperPos) * count;
		Vector3 c = a + (b - a) * count;
		transform.position = c;
		// count rises by speed * deltaTime, so one arc lasts 1 / speed seconds, e.g. 0.5 s at
		// speed 2.
		count += speed * Time.deltaTime;
		if(hasRotationInProjectile)
		{
			transform.rotation = Quaternion.Euler(new Vector3(0,0,rot));
			// Spin is applied per frame, not scaled by deltaTime.
			rot -= heightOfProjectile * rotSpd;
		}

		// The position is set before this check, so it always uses t in [0, 1). On wrap the arc
		// restarts from startPos, with helperPos at the horizontal midpoint and heightOfProjectile
		// above startPos; the first arc uses whatever helperPos held before.
		if(count >= 1) 
		{
			count = 0;
			helperPos.x = (startPos.x + endPosTransform.position.x) / 2;
			helperPos.y = startPos.y + heightOfProjectile;
			helperPos.z = 0;
		}
	}



	void OnTriggerEnter(Collider collObj)
	{
		// Only freezing bullets react, and only to objects tagged Enemy.
		if(_CanFreezeEnemy == true)
		{
			if(collObj.tag == "Enemy")
			{
				EnemyMovement enMovementScript = collObj.GetComponent<EnemyMovement>();
	            enMovementScript.EnemyFreezed = true;
				enMovementScript.speed = 0;
				if(enMovementScript.spriteParts.Length >0)
				{
					for(int i=0;i<enMovementScript.spriteParts.Length;i++)
					{
						// Each sprite part gets the second material and a light blue tint whose
						// alpha is 1.
						enMovementScript.spriteParts[i].GetComponent<SpriteRenderer>().material = enMovementScript.spriteMaterial[1];
						Color c1  = enMovementScript.spriteParts[i].GetComponent<SpriteRenderer>().color;
						c1.a = 1;
						enMovementScript.spriteParts[i].GetComponent<SpriteRenderer>().color = c1 ;
						enMovementScript.spriteParts[i].GetComponent<SpriteRenderer>().color = new Color(0.38f,0.71f,1f);
						gameObject.GetComponent<Animator>().SetTrigger("BlastEffect");

						// The enemy's animation is paused only when its health is above 1.
						if(collObj.GetComponent<CharacterProperties>().propObj.health > 1)
						{
							collObj.GetComponent<Animator>().speed = 0;
						}
					}
				}

				else
				{
				collObj.GetComponent<SpriteRenderer>().material = enMovementScript.spriteMaterial[1];
				Color c  = collObj.GetComponent<SpriteRenderer>().color;
				c.a = 1;
				collObj.GetComponent<SpriteRenderer>().color = c ;
				collObj.GetComponent<SpriteRenderer>().color = new Color(0.38f,0.71f,1f);
				gameObject.GetComponent<Animator>().SetTrigger("BlastEffect");

					if(collObj.GetComponent<CharacterProperties>().propObj.health > 1)
					{
						collObj.GetComponent<Animator>().speed = 0;
					}
				}
	            // CallDefrost receives 4 after either branch.
	            enMovementScript.CallDefrost(4);
			}
		}
	}


}
