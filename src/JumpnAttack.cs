/*
 * Runs a sidekick attached to an enemy through a throw cycle: it waits, flies in an arc across the
 * field, then runs back. Once the parent EnemyMovement reports that it has entered, Update drives
 * a three-state machine. IDLE counts frames to shootTime and sets up a quadratic Bézier arc.
 * LAUNCH steps along that arc until x reaches -6.5, and RUNBACKUP walks right. Touching its own
 * parent resets it to IDLE at StartPos_Transform. Touching a Player unit whose shooting range is
 * enabled deals _healthDamage and handles that unit's death.
 */
using UnityEngine;

public class JumpnAttack : MonoBehaviour {

    public int _healthDamage;
    public float DestinationPoint;
    public float shootTime;
    public float _speedOfTrajectory;
    public float _speedOnGround;

    public GameObject _Parent;

	public bool LaunchAttack = false;
	public bool RunBackUp = false;
	public enum ACTIONS
	{
		IDLE,
		LAUNCH,
		RUNBACKUP
	}

	/// <summary>
	/// Start replaces this with the parent's EnemyMovement component.
	/// </summary>
	private EnemyMovement enemyMovement = new EnemyMovement();
	public Transform StartPos_Transform;
	public float currentTime;

    private Vector3 ParentPos;
    private Vector3 leftFlip;
    private Vector3 rightFlip;

    private ACTIONS actions;

    private float LimitOffset;

    void Start()
    {
		enemyMovement = _Parent.GetComponent<EnemyMovement>();

        // LimitOffset of -1.5 world units is rescaled like other positions: its percent of
        // MAX_WIDTH times Screen.width.
        LimitOffset = -1.50f;
        float Percentage_posX = (LimitOffset / GameManager.MAX_WIDTH) * 100.0f;
        LimitOffset = (Percentage_posX / 100) * Screen.width;

        // Both use scale 1.25, with x mirrored in rightFlip to turn the sprite around.
        leftFlip = new Vector3(1.25f, 1.25f, 1);
        rightFlip = new Vector3(-1.25f, 1.25f, 1);
    }
	
	// Update is called once per frame
	void Update () {
	
        if(_Parent.GetComponent<EnemyMovement>().is_EnemyEntered)
        	CharacterActionController();
	}

    void CharacterActionController()
    {
        switch (actions)
        {
            case ACTIONS.IDLE:

                // The sidekick only winds up while its parent is right of LimitOffset and is
                // neither frozen nor stopped.
                if (_Parent.transform.position.x > LimitOffset && !enemyMovement.EnemyFreezed && !enemyMovement.stopWalking)
                {
                    // currentTime counts frames, not seconds, so shootTime is a frame count.
                    currentTime++;

                    if (currentTime > shootTime)
                    {
                        GetComponent<SpriteRenderer>().enabled = true;
                        _Parent.GetComponent<Animator>().SetTrigger("Throw");


                        // The arc ends at DestinationPoint on x, 3 units lower, with a control
                        // point midway in x and heightOfProjectile above the start; for example,
                        // start (2, 1), DestinationPoint -7 and height 4 give end (-7, -2) and
                        // helper (-2.5, 5).
                        startPos = transform.position;

                        Vector3 temp = transform.position;							//UsedToCalculateEndPoint
                        temp.x = DestinationPoint;
                        temp.z = 0;
						temp.y -= 3;												//To Match the Y coordinate to the gameObject
                        endPosTransform = temp;
                        helperPos.x = (startPos.x + endPosTransform.x) / 2;         //HelperPoint
                        helperPos.y = startPos.y + heightOfProjectile;
                        helperPos.z = 0;

                        actions = ACTIONS.LAUNCH;

                    }
                }
                break;
            case ACTIONS.LAUNCH:
                // AfterThrow is triggered on every LAUNCH frame.
                _Parent.GetComponent<Animator>().SetTrigger("AfterThrow");
                Projectile(startPos, endPosTransform);
                // Landing is judged by x alone: past -6.5 the sidekick snaps to the end point and
                // count is reset for the next throw.
                if (transform.position.x <= -6.5f)
				{
				    Debug.Log("sidekick Pos x: " + transform.position.x);
                    transform.position = endPosTransform;
                    count = 0;
                    actions = ACTIONS.RUNBACKUP;
                }
                break;
            case ACTIONS.RUNBACKUP:
                transform.localScale = rightFlip;
                // RUNBACKUP ends only when the trigger with the parent enemy returns it to IDLE.
                transform.Translate(Vector3.right * _speedOnGround * Time.deltaTime);
                
                break;

        }
    }

    /// <summary>
    /// Start, end and control points of the arc, all set in IDLE before LAUNCH.
    /// </summary>
    public Vector3 startPos;
    public Vector3 endPosTransform;
    public Vector3 helperPos;
    /// <summary>
    /// Arc parameter, running from 0 to 1.
    /// </summary>
    private float count;
    private float rot;
    public float heightOfProjectile;
    void JumpToEndAndAttack()
    {
        if (LaunchAttack && !RunBackUp)
        {
             Projectile(startPos, endPosTransform);

       	}

    }
   

    /// <summary>
    /// Evaluates the quadratic Bézier by two lerps toward helperPos and a lerp between them, all at
    /// count. count grows by _speedOfTrajectory per second. Past 1 it wraps to 0 and helperPos is
    /// rebuilt, so the arc restarts if x has not yet passed -6.5.
    /// </summary>
    void Projectile(Vector3 p1, Vector3 p2)
    {
        Vector3 x1 = (p1 + (helperPos - p1) * (count));
        Vector3 x2 = (helperPos + (p2 - helperPos) * (count));
        Vector3 x3 = x1 + (x2 - x1) * (count);
        transform.position = x3;

        count += _speedOfTrajectory * Time.deltaTime;

        if (count > 1.0f)
        {
            count = 0f;
            helperPos.x = (startPos.x + endPosTransform.x) / 2;
            helperPos.y = startPos.y + heightOfProjectile;
            helperPos.z = 0;
        }
    }

    void OnTriggerEnter(Collider coll)
    {
        switch(coll.tag)
        {
            case "Enemy":
                // Only meeting its own parent ends the run back; other enemies are ignored.
                if (_Parent == coll.gameObject)
                {
                    GetComponent<SpriteRenderer>().enabled = false;
                    transform.localScale = leftFlip;
                    transform.position = StartPos_Transform.position;
                    currentTime = 0;
                    actions = ACTIONS.IDLE;
                }
                break;
            case "Player":

                // Damage applies only when the ShootingRange on the player's first child has
                // enableShoot set.
                if (coll.gameObject.transform.GetChild(0).GetComponent<ShootingRange>().enableShoot)
				{
					GetComponent<Animator>().SetTrigger("BoyAttack");
                    GameObject player = coll.gameObject;
                    Animator anim = player.GetComponent<Animator>();
                    CharacterProperties playerProperties = player.GetComponent<CharacterProperties>();
                    playerProperties.propObj.health -= _healthDamage;

                    if (anim != null && playerProperties.propObj.health > 0)
                    {
                        float Percent = ((playerProperties.propObj.health / playerProperties.Totalhealth) * 100);
                        anim.SetFloat("Health", Percent);

                        print("healthPercent " + Percent);
                    }

                    // A dead unit frees its tile and loses its collider so it is not hit again. It
                    // is destroyed after 1 s so the Dead animation can play.
                    if (playerProperties.propObj.health <= 0)
					{
                        LevelManagement.GetInstance().DecreasePlayerCount();
                        player.collider.enabled = false;

                        player.GetComponent<Drag>().tileRef.tag = "Slot";

                        if (anim != null)
                        {
                            anim.SetTrigger("Dead");
                        }
                        Destroy(player, 1f);
                        player = null;
					}
        		}
                
                break;
        }
    }

}
