/*
 * Holds a placed character's stats and reacts to events around it. On Start it sizes itself to the
 * screen, and it briefly shows a power-up effect. It switches the dragon fire collider on and off,
 * and it freezes when an enemy bullet aimed at it arrives. CharIcons and Drag read isFreezed to
 * refuse power-ups on frozen characters.
 */
using UnityEngine;

public class CharacterProperties : MonoBehaviour {

	public CharProperties propObj;

	public bool isPowerUpActive;

	public bool FireBullet;
	public GameObject BreatheFire_forDragon;
	
	[HideInInspector]
	public float Totalhealth;
	float colliderCentreX;

	[HideInInspector]
	public bool isFreezed;

	[System.Serializable]
	public class CharProperties
	{
		public float health;
		public float enemyDamage;
		public int enemyDamageOnPowerUp;
		public int cost;
	}
	[HideInInspector]
	public bool placedOnGrid;

	public GameObject PowerUpEffect;


	void Start () {

		if(PowerUpEffect!=null)
		{
			PowerUpEffect.SetActive(false);
		}

		Totalhealth=propObj.health;

		SetSize(transform);
	}
	
	// Update is called once per frame
	void Update () {
		
		// While the flag stays set, each frame queues another Deactivate_PowerUpEffect one second
		// ahead, so the effect is hidden about a second after it is switched on.
		if(isPowerUpActive)
		{
			Invoke("Deactivate_PowerUpEffect", 1f);
			return;
		}


	}

	void Deactivate_PowerUpEffect()
	{
		if(PowerUpEffect!=null)
		{
			PowerUpEffect.SetActive(false);
		}
	}
	public void Enable_BreatheFire()
	{
		if(BreatheFire_forDragon!=null)
		{
			BreatheFire_forDragon.collider.enabled=true;
			if(FireBullet==false)
				FireBullet=true;
			
			// The recorded centre lets ChangeSize tell whether the fire box was offset from the
			// origin.
			colliderCentreX = BreatheFire_forDragon.GetComponent<BoxCollider>().center.x;
		}
	}

	public void Disable_BreatheFire()
	{
		if(BreatheFire_forDragon!=null)
		{
			BreatheFire_forDragon.collider.enabled=false;
		}
	}

	public void EnableFiring()
	{
		if(FireBullet==false)
			FireBullet=true;
	}
	public void OnTriggerEnter(Collider coll)
	{
		if(coll.gameObject.tag=="EnemyBullet") {
			// Only a bullet whose target transform is this character counts; bullets aimed
			// elsewhere pass through.
			if(transform==coll.GetComponent<Shooting>().endPosTransform) {
				if (coll.GetComponent<Shooting>().respPlayer != null) {
						// Tells the bullet's shooter that its bullet is gone.
						coll.GetComponent<Shooting>().respPlayer.GetComponent<ShootingRange> ().currentBulletDestroyed = true;
				}
				Instantiate(coll.GetComponent<Shooting>().OnionBlast, gameObject.transform.position, Quaternion.identity);
				Destroy(coll.gameObject);
					// Stopping the animator and setting isFreezed leaves the character frozen, and
					// it is then refused as a power-up target.
					GetComponent<Animator> ().speed = 0;
				isFreezed=true;
				
			}
		}
	}

	
	public void ChangeSize()
	{
		if(BreatheFire_forDragon!=null)
		{
			Vector3 boxSize = BreatheFire_forDragon.GetComponent<BoxCollider>().size;
			Vector3 boxCenter = BreatheFire_forDragon.GetComponent<BoxCollider>().center;
			
			// The fire collider width is a third of the sprite's texture rect width.
			boxSize.x = BreatheFire_forDragon.GetComponent<SpriteRenderer>().sprite.textureRect.width/3;

			// When the box was offset, its centre moves to half the new width so the box spans 0
			// to the width on x: a 90-wide rect gives size 30 and centre 15. colliderCentreX stays
			// 0 until Enable_BreatheFire runs.
			if(colliderCentreX!=0)
			{
				boxCenter.x = (0.5f*boxSize.x);
				BreatheFire_forDragon.GetComponent<BoxCollider>().center = boxCenter;
			}

			BreatheFire_forDragon.GetComponent<BoxCollider>().size = boxSize;
		}
	}
	
	/// <summary>
	/// Same design-to-screen scaling as CharIcons.SetSize.
	/// </summary>
	public void SetSize(Transform charTransform)
	{
		float x, y;
		
		x = (charTransform.localScale.x/GameManager.MAX_WIDTH)*100;
		y = (charTransform.localScale.y/GameManager.MAX_HEIGHT)*100;
		
		Vector3 Objsize = charTransform.localScale;
		
		if(Objsize.x == Objsize.y)
		{
			if(Objsize.x != 1)
			{
				Objsize.y = Objsize.x = ((x / 100) * Screen.width);
			}
			else
			{
				Objsize.x = Objsize.y = ((y / 100) * Screen.height);
			}
		}
		else
		{
			Objsize.x = ((x / 100) * Screen.width);
			Objsize.y = ((y / 100) * Screen.height);
		}
		
		charTransform.localScale = Objsize;
		
	}


}
