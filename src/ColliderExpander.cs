/*
 * Each frame moves the box collider's x center and x size toward centerX and sizeX by up to speed
 * per second, stopping exactly on them.
 */
using UnityEngine;

public class ColliderExpander : MonoBehaviour {

    BoxCollider boxCollider;
    public float centerX;
    public float sizeX;
    public float speed;
	// Use this for initialization
	void Start () {
        // The collider on this object must be a BoxCollider for the casts to work.
        boxCollider = this.collider as BoxCollider;
	}
	
	// Update is called once per frame
	void Update () {
        Vector3 temp = boxCollider.center;
        temp.x = Mathf.MoveTowards(temp.x, centerX, speed * Time.deltaTime);
        boxCollider.center = temp;


        Vector3 tempSize = boxCollider.size;
        tempSize.x = Mathf.MoveTowards(tempSize.x, sizeX, speed * Time.deltaTime);
        boxCollider.size = tempSize;
	}
}
