/*
 * On Awake, maps authored local positions and scales from the MAX_WIDTH by MAX_HEIGHT design
 * resolution onto the current screen, so layouts keep their proportions. Objects in Planes get
 * both position and scale adjusted, while those in Planes_OnlyPosShift get only position; z is
 * kept.
 */
using UnityEngine;

public class DeviceSpecificResolution : MonoBehaviour {

	public GameObject[] Planes;
	public GameObject[] Planes_OnlyPosShift;
	
	float xpos;
	float ypos;
	
	float xsize;
	float ysize;

	bool ScaleAdjust = true;

	void Awake()
	{
		for(int i=0; i< Planes.Length; i++)
		{
			xpos = Planes[i].transform.localPosition.x;
			ypos = Planes[i].transform.localPosition.y;
			
			xsize = Planes [i].transform.localScale.x;
			ysize = Planes [i].transform.localScale.y;
			
			float x, y, width, height;
			
			x = xpos;
			y = ypos;
			
			// Each value becomes a percentage of the design size and then pixels of the screen,
			// which amounts to multiplying by Screen.width over MAX_WIDTH, or by the heights.
			float percentX = (x / GameManager.MAX_WIDTH)*100;
			float percentY = (y / GameManager.MAX_HEIGHT)*100;

			width = xsize;
			height = ysize;


			float percentW = (width/ GameManager.MAX_WIDTH)*100;
			float percentH = (height / GameManager.MAX_HEIGHT)*100;

			Vector3 Objsize = Planes [i].transform.localPosition;
			Objsize.x = ((percentX / 100) * Screen.width);
			Objsize.y = ((percentY / 100) * Screen.height);
				
			Planes[i].transform.localPosition = Objsize;

			Objsize = Planes [i].transform.localScale;
			// Uniform scales stay uniform: the width ratio is used unless the scale is exactly 1,
			// in which case the height ratio is.
			if(Objsize.x == Objsize.y)
			{
				if(Objsize.x != 1)
				{
					Objsize.y = Objsize.x = ((percentW / 100) * Screen.width);
				}
				else
				{
					Objsize.x = Objsize.y= ((percentH / 100) * Screen.height);
				}
			}
			else
			{
				Objsize.x = ((percentW / 100) * Screen.width);
				Objsize.y = ((percentH / 100) * Screen.height);
				
			}
			Planes[i].transform.localScale = Objsize;

			
		}


		if (Planes_OnlyPosShift.Length > 0)
		{
			for (int i=0; i< Planes_OnlyPosShift.Length; i++)
			{
				xpos = Planes_OnlyPosShift[i].transform.localPosition.x;
				ypos = Planes_OnlyPosShift[i].transform.localPosition.y;
				
				float x, y;
				
				x = xpos;
				y = ypos;
				
				float percentX = (x / GameManager.MAX_WIDTH)*100;
				float percentY = (y / GameManager.MAX_HEIGHT)*100;
				
				Vector3 Objsize = Planes_OnlyPosShift [i].transform.localPosition;
				Objsize.x = ((percentX / 100) * Screen.width);
				Objsize.y = ((percentY / 100) * Screen.height);
				
				Planes_OnlyPosShift[i].transform.localPosition = Objsize;
			}
		}
	}
}
