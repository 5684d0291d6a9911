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
        // Counted afresh each start, so a value kept from edit mode is not added to.
        ChildCount = 0;
        for(int i = 0; i < transform.childCount; i++)
        {
            // Adds grandchildren only.
            ChildCount += transform.GetChild(i).childCount;
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
