using UnityEngine;

/// <summary>
/// The splash scene's loader. WaitForSecondLogo waits for isLoaded; nothing is named to load, so
/// it is done as soon as it starts.
/// </summary>
public class CachingLoadExample : MonoBehaviour {

	public static bool isLoaded = false;

	void Start () {
		isLoaded = true;
	}
}
