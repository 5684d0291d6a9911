/*
 * Controls a falling bomb that the player can destroy by swiping across it. It also blasts on its
 * own when it falls below DestroyPoint or reaches its target unit. Start marks a bomb as in the
 * field and plays the appear sound. Update tracks a mouse drag from press to release, and
 * DetectTouch blasts the bomb once the drag is over 0.3 units long and the pointer is inside its
 * collider. Each blast clears Bombs_In_Field, plays the blast sound, triggers Blast and destroys
 * the bomb a second later; the swipe and target paths also raise TargetReleased.
 */
using UnityEngine;

public class ObstacleSlicer : MonoBehaviour {

    private Vector3 startPos;
    private bool _isSlicerActive;

    public delegate void ReleaseTarget();
    /// <summary>
    /// The event is static, so it fires for any bomb and does not say which one.
    /// </summary>
    public static event ReleaseTarget TargetReleased;
    public bool hasGravity;

    public float _mass;
    public float _gravity;

    [HideInInspector]
    public float DestroyPoint;
    [HideInInspector]
    public GameObject _targetObject;

    private float F;
    #region SFX
    private CharAudio CharAudioObj;
	#endregion
    void Start()
    {
		if(!LevelManagement.GetInstance().Bombs_In_Field)
		{
        	LevelManagement.GetInstance().Bombs_In_Field = true;
		}

        CharAudioObj = this.gameObject.GetComponent<CharAudio>();
        CharAudioObj.PlaySound(CharAudioObj.appear, CharAudioObj.appearVolume, false);
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            startPos = GetTouchStartPoint();
            _isSlicerActive = true;
        }
        else if (Input.GetMouseButtonUp(0))
        {
            _isSlicerActive = false;
        }

        if (_isSlicerActive)
        {
            DetectTouch();
        }
    }

    void LateUpdate()
    {
        if (hasGravity)
        {
            Fall_withGravity();
        }
    }

    void DetectTouch()
    {
        // The pointer is moved into world space with z set to 0, so the distance and bounds tests
        // work in the 2D plane.
        Vector3 directionToMove = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        directionToMove.z = 0;

        // A plain tap does not count: the pointer must be more than 0.3 units from where the press
        // started.
        if ((Vector3.Distance(startPos, directionToMove) > 0.3f))
        {
            if (this.gameObject.collider.bounds.Contains(directionToMove))
            {
                LevelManagement.GetInstance().Bombs_In_Field = false;
                if (TargetReleased != null)
                {
                    TargetReleased();
                }
                // Zeroing _gravity stops the fall while the blast animation plays.
                _gravity = 0;
                CharAudioObj.PlaySound(CharAudioObj.DropBombBlastSound, CharAudioObj.DropBombBlastVolume, false);
                GetComponent<Animator>().SetTrigger("Blast");
                Destroy(this.gameObject, 1.0f);

                _isSlicerActive = false;
            }
        }

    }


    //-----------------------------------------------------------------
    Vector3 GetTouchStartPoint()
    {
        Vector3 directionTomove = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        directionTomove.z = 0;

        return directionTomove;
    }

    void Fall_withGravity()
    {
        // Each frame drops _mass times _gravity times deltaTime, a constant speed; mass 2 and
        // gravity 3 fall 6 units per second.
        F = _mass * _gravity * Time.deltaTime;

        this.transform.Translate(Vector3.down * F);

        if (transform.position.y < DestroyPoint)
        {
            // The fall ends here, so the blast below happens once.
            hasGravity = false;
            _gravity = 0;
            LevelManagement.GetInstance().Bombs_In_Field = false;
            CharAudioObj.PlaySound(CharAudioObj.DropBombBlastSound, CharAudioObj.DropBombBlastVolume, false);
            GetComponent<Animator>().SetTrigger("Blast");
            Destroy(this.gameObject, 1.0f);
        }

    }


    void OnTriggerEnter(Collider coll)
    {
        if (coll.gameObject == _targetObject)
        {
            GameObject Obj = coll.gameObject;

            // Reaching the target unit frees its tile and removes the unit at once, before the
            // bomb's own delayed destroy.
            Obj.GetComponent<Drag>().tileRef.tag = "Slot";
            LevelManagement.GetInstance().DecreasePlayerCount();
            if (TargetReleased != null)
            {
                TargetReleased();
            }
            

            Destroy(Obj);
            _gravity = 0;
            LevelManagement.GetInstance().Bombs_In_Field = false;
            CharAudioObj.PlaySound(CharAudioObj.DropBombBlastSound, CharAudioObj.DropBombBlastVolume, false);
            
            //AnimationTrigger
            GetComponent<Animator>().SetTrigger("Blast");
            Destroy(this.gameObject, 1.0f);

            
        }
    }
}
