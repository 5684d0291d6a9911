using UnityEngine;

public class AutoFader : MonoBehaviour {
	/******************************************
				Variables
	*****************************************/

	//Our alpha texture for the fade in and fadeout or fadeing a level
	public Texture2D alphaTex;

	//The gameobject we will have to find to fade and other stuff - must be visable on the camera.
	public static GameObject ThisObject;

	//Variables for the speed we change the alpha image in the texture to fade in & out
	public float FadeInspeed;
	public float FadeOutspeed;

	//This is what our alpha fade will go to when we load in a new level and need to remove or fadeout what ever texture we are using to mask out the current level.
	public float targetAlphaMax;
	public float targetAlphaMin;

	//We use this if the level we are loading has been loaded in.
	public static bool loadLevelDone;

	//We also use this to only fade out and not in when we are changing levels.
	public static bool startLoadingLevel;

	//The name of the level we are loading
	public static string LevelName;

	//Start the script 
	void Start () {
		//Make sure the gameObject doesn't get destroyed when we change levels.
		DontDestroyOnLoad (gameObject);
		ThisObject = gameObject;
	}

	//Update the alpha change and events accordingly when we change levels smoothingly.
	void Update () {
		//Update the function.
		ChangeAlpha();
	}

	#region Change Alpha
	/// <summary>
	/// Lerp with speed * deltaTime moves alpha a fixed share of the remaining gap each frame. For
	/// example, with FadeInspeed 2 at 0.016s, it covers 3.2% of the gap. At 0 speed the target is
	/// never reached, so no scene loads.
	/// </summary>
	public void ChangeAlpha(){
		if (startLoadingLevel && !loadLevelDone) {
			//Find the gameobject so we can get it's SpriteRenderer to change the transparency of and make a smooth fade and make sure nothing get destroyed on the way.
			Color thisColor = ThisObject.GetComponent<SpriteRenderer> ().color;
			
			//Fade in the alpha level texture by incressing the alpha.
			thisColor.a = Mathf.Lerp (thisColor.a, targetAlphaMax, FadeInspeed * Time.deltaTime);

			//If the thisColor.a has faded to the close to the targetAlphaMax plus or minus 0.01f and if the screen is at a complete black we then do somthing.
			if (Mathf.Abs (thisColor.a - targetAlphaMax) <= 0.01f) {
				//We load the Level.
				Application.LoadLevel (LevelName);

				//The load happens at the end of this frame; if the level can load, we do the next thing, fadeout, so it is asked for once.
				if(Application.CanStreamedLevelBeLoaded(LevelName)){
					//The load level has been done.
					loadLevelDone = true;
				}
			}
			
			//Set the thisColor.
			ThisObject.GetComponent<SpriteRenderer> ().color = thisColor;
		}

		// This is a separate if, not an else, so the fade-out can start on the same frame
		// loadLevelDone is set.
		if (loadLevelDone) {
			//Change the current texture alpha to fade out the level.
			Color thisColor = ThisObject.GetComponent<SpriteRenderer> ().color;
			
			//Now we lerp the alpha to fade out by decressing the alpha.
			thisColor.a = Mathf.Lerp (thisColor.a, targetAlphaMin, FadeOutspeed * Time.deltaTime);
			
			//Now we check to see if we have reached the targetAlphaMin value plus or minus 0.01f to complete the fadeout.
			if (Mathf.Abs (thisColor.a - targetAlphaMin) <= 0.01f) {
				//Wait for the level to fully load in before we startloading a level again.
				loadLevelDone = false;
				
				//Set the startloadingLevel to be false so that we don't do anything more until we call the function again.
				startLoadingLevel = false;
			}

			//Set the thisColor.
			ThisObject.GetComponent<SpriteRenderer> ().color = thisColor;
		}

	}
	#endregion Change Alpha
	
	#region Load Level
	/// <summary>
	/// This only records the request. Nothing happens unless an AutoFader is running Update, and a
	/// second call mid-fade only replaces LevelName.
	/// </summary>
	public static void LoadLevel(string levelName){
		//Statically set the LevelName
		LevelName = levelName;

		//Starte the level loading sequence
		startLoadingLevel = true;
	}
	#endregion Load Level
	
	
}
