/*
 * Drops a bomb at intervals onto a random tile tagged "slot_occupied", but only while the game
 * state is InGame. Start schedules Spawn, which picks a tile and shows the target marker on it.
 * One second later DropTheBomb creates the bomb above that tile, sized to the screen. The tiles
 * array and index are shared, so the drop uses whatever the latest Spawn chose. ObstacleSlicer's
 * TargetReleased event hides the marker again.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class DropBomb : MonoBehaviour
{
    public GameObject Bomb;
    public GameObject target;
    public int startDelay;
    public int spawnInterval;

    private float yPos;
    private Vector3 initPoint;
    private int index;
    private bool _isTargetLocked;

    private GameObject[] tiles;
    private int count;

    void Start()
    {
        initPoint = new Vector3(100, 100, 0);
        _isTargetLocked = false;
        yPos = transform.position.y;
        // Spawn is called by name, so renaming the method breaks the schedule; the int delays are
        // taken as seconds.
        InvokeRepeating("Spawn", startDelay, spawnInterval);
    }

    void LateUpdate()
    {
        if (!_isTargetLocked)
        {
        }
    }


    void Spawn()
    {
        if (GameManager.GetInstance().getGameState() == GAMESTATES.InGame)
        {
            tiles = GameObject.FindGameObjectsWithTag("slot_occupied");

            if(tiles.Length > 0)
            {
                ChooseTarget(tiles.Length, tiles);
                // DropTheBomb reads the tiles and index set just above.
                Invoke("DropTheBomb", 1.0f);
            }
            else
            {
                return;
            }
        }
    }

    public void ChooseTarget(int MaxRange, GameObject[] targetPoint)
    {
        _isTargetLocked = false;
        target.gameObject.SetActive(true);
        // The int overload of Random.Range excludes the maximum, so index is always a valid array
        // position.
        index = Random.Range(0, MaxRange);
        target.transform.position = targetPoint[index].transform.position;
    }


    public void DropTheBomb()
    {
        _isTargetLocked = true;
        target.GetComponent<Animator>().SetTrigger("TargetLocked");

        GameObject BombIns = Instantiate(Bomb, transform.position, transform.rotation) as GameObject;
        BombIns.GetComponent<ObstacleSlicer>()._targetObject = tiles[index].GetComponent<PlayerReference>().playerReference;
        SetSize(BombIns.transform);
        Vector3 tpos = tiles[index].transform.position;
        // DestroyPoint takes the tile's own y before tpos.y is replaced by the dropper's height.
        BombIns.GetComponent<ObstacleSlicer>().DestroyPoint = tpos.y;
        tpos.y = yPos;
        tpos.z = 0;
        BombIns.transform.position = tpos;
    }

    void OnEnable()
    {
        // TargetReleased is static, so the handler is removed on disable to stop disabled droppers
        // from reacting.
        ObstacleSlicer.TargetReleased += ReleaseTheTarget;
    }
    void OnDisable()
    {
        ObstacleSlicer.TargetReleased -= ReleaseTheTarget;
    }

    void ReleaseTheTarget()
    {
        target.transform.position = initPoint;
        target.GetComponent<Animator>().SetTrigger("ReleaseTarget");
        target.gameObject.SetActive(false);
    }

    public void SetSize(Transform charTransform)
    {
        float lWidth, lHeight;
        // If localScale.x is half of MAX_WIDTH, lWidth is 50 and the new x becomes half of
        // Screen.width.
        lWidth = charTransform.localScale.x / GameManager.MAX_WIDTH * 100;
        lHeight = charTransform.localScale.y / GameManager.MAX_HEIGHT * 100;
        Vector3 curr = charTransform.localScale;

        if (charTransform.localScale.x == charTransform.localScale.y)
        {
            // With equal scales, both axes take one value to keep the shape; a scale of 1 is sized
            // from the height instead.
            if (charTransform.localScale.x != 1)
                curr.y = curr.x = (lWidth / 100) * Screen.width;
            else
                curr.x = curr.y = (lHeight / 100) * Screen.height;
        }
        else
        {
            curr.x = (lWidth / 100) * Screen.width;
            curr.y = (lHeight / 100) * Screen.height;
        }

        charTransform.localScale = curr;
    }
}
