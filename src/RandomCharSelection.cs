/*
 * Drops random icons from random spawn points while the game is in play. SpawnIcons adds each new
 * icon to a list, and Update moves every listed icon down at _speed units per second. An icon is
 * hidden below y -10.5 and destroyed below -20.
 */
using UnityEngine;
using System.Collections.Generic;

public class RandomCharSelection : MonoBehaviour {

    public Transform[] instancePoints;
    public GameObject[] Icons;
    public float _speed;
    public float _repeatTime;
    public float _repeatRate;
    List<GameObject> selectedIcons = new List<GameObject>();

	void Start () {
        // The first spawn comes after _repeatTime seconds, then one every _repeatRate seconds.
        InvokeRepeating("SpawnIcons", _repeatTime, _repeatRate); 
	}
	
	void Update () {
        AirDropIcons();
    }


    void SpawnIcons()
    {
        if(GameManager.GetInstance().getGameState() == GAMESTATES.InGame)
        {        
            int iconIndex = Random.Range(0, Icons.Length);
            GameObject IconSpawned = Instantiate(Icons[iconIndex], instancePoints[Random.Range(0, instancePoints.Length)].position, Quaternion.identity) as GameObject;
            selectedIcons.Add(IconSpawned);
        }
    }

    void AirDropIcons()
    {
        if(selectedIcons.Count > 0)
        {
            foreach(GameObject Icon in selectedIcons)
            {
                // Destroyed icons stay in the list but compare equal to null, so they are skipped.
                // With _speed 5, an icon starting at y 0 is hidden after 2.1 s and destroyed after
                // 4 s.
                if(Icon != null)
                {
                    Icon.transform.Translate(Vector3.down * _speed * Time.deltaTime);

                    if(Icon.transform.position.y < -10.5f)
                    {
                        Icon.GetComponent<SpriteRenderer>().enabled = false;
                        Icon.collider.enabled = false;
                    }
                    if(Icon.transform.position.y < -20.0f)
                    {
                        Destroy(Icon);
                    }
                }
            }
        }
    }

}
