namespace ChartboostSDK
{

	/// <summary>
	/// Sets how the Chartboost view treats the status bar; RespectButtons is the default.
	/// </summary>
	public enum CBStatusBarBehavior
	{
		Ignore,				// Do no hide or show the status bar.
		RespectButtons,     // Display the status bar only if the "Status Bar" field is checked in the AndroidManifest.xml file. (default)
		Respect				// Do not display the status bar unless in native mode.                      
	}

   
}
