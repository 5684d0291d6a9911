using UnityEngine;

/// <summary>
/// Rescales positions and scales of scene elements laid out for 1024x768 to the current screen
/// once, in Awake, before other Start methods read them.
/// </summary>
public class DeviceSpecificResolution : MonoBehaviour {

	public GameObject[] Planes;
	public GameObject[] Planes_OnlyPosShift;
	
	float xpos_foriphone5;
	float ypos_foriphone5;
	
	float xsize_foriphone5;
	float ysize_foriphone5;

	bool ScaleAdjust = true;

	void Awake()
	{
		for(int i=0; i< Planes.Length; i++)
		{
			xpos_foriphone5 = Planes[i].transform.localPosition.x;
			ypos_foriphone5 = Planes[i].transform.localPosition.y;
			
			xsize_foriphone5 = Planes [i].transform.localScale.x;
			ysize_foriphone5 = Planes [i].transform.localScale.y;
			
			float x, y, width, height;
			
			x = xpos_foriphone5;
			y = ypos_foriphone5;
			
			float test_x = (x / GameManager.MAX_WIDTH)*100;
			float test_y = (y / GameManager.MAX_HEIGHT)*100;

			width = xsize_foriphone5;
			height = ysize_foriphone5;


			float test_w = (width/ GameManager.MAX_WIDTH)*100;
			float test_h = (height / GameManager.MAX_HEIGHT)*100;

			Vector3 Objsize = Planes [i].transform.localPosition;
			Objsize.x = ((test_x / 100) * Screen.width);
			Objsize.y = ((test_y / 100) * Screen.height);
				
			Planes[i].transform.localPosition = Objsize;

			Objsize = Planes [i].transform.localScale;
			// A uniform scale of exactly 1 is scaled by height; any other uniform scale by width,
			// keeping it uniform.
			if(Objsize.x == Objsize.y)
			{
				if(Objsize.x != 1)
				{
					Objsize.y = Objsize.x = ((test_w / 100) * Screen.width);
				}
				else
				{
					Objsize.x = Objsize.y= ((test_h / 100) * Screen.height);
				}
			}
			else
			{
				Objsize.x = ((test_w / 100) * Screen.width);
				Objsize.y = ((test_h / 100) * Screen.height);
				
			}
			Planes[i].transform.localScale = Objsize;

			
		}


		// These objects are only moved, never resized.
		if (Planes_OnlyPosShift.Length > 0)
		{
			for (int i=0; i< Planes_OnlyPosShift.Length; i++)
			{
				xpos_foriphone5 = Planes_OnlyPosShift[i].transform.localPosition.x;
				ypos_foriphone5 = Planes_OnlyPosShift[i].transform.localPosition.y;
				
				float x, y;
				
				x = xpos_foriphone5;
				y = ypos_foriphone5;
				
				float test_x = (x / GameManager.MAX_WIDTH)*100;
				float test_y = (y / GameManager.MAX_HEIGHT)*100;
				
				Vector3 Objsize = Planes_OnlyPosShift [i].transform.localPosition;
				Objsize.x = ((test_x / 100) * Screen.width);
				Objsize.y = ((test_y / 100) * Screen.height);
				
				Planes_OnlyPosShift[i].transform.localPosition = Objsize;
			}
		}
	}
}
