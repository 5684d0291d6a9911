/*
 * Stores an inspector-set GameObject and an attach flag, with no behaviour.
 */
using UnityEngine;

public class PlayerReference : MonoBehaviour 
{
	public GameObject playerReference;
	public bool AttachPlayer = false;
}
