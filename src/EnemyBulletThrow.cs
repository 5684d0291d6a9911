using UnityEngine;

/// <summary>
/// Holds a bullet prefab reference; the methods have no body.
/// </summary>
public class EnemyBulletThrow : MonoBehaviour {

    public GameObject bullet;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void LoadnShoot()
    {
    
    }

}
