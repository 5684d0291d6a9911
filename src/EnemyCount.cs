using UnityEngine;

/// <summary>
/// ExecuteInEditMode makes the total also appear while editing.
/// </summary>
[ExecuteInEditMode]
public class EnemyCount : MonoBehaviour
{
    public int ChildCount;

	// Use this for initialization
	void Start () 
    {
        for(int i = 0; i < transform.childCount; i++)
        {
            // Adds grandchildren only; Start adds to whatever value the field already holds.
            ChildCount += transform.GetChild(i).childCount;
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
