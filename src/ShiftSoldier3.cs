/*
 * Every five seconds, while this object's EnemyMovement is neither stopped nor frozen, picks up or
 * down at random and sets a target _shiftOffset away in y, nudging z by 0.05 the same way. Update
 * moves the object to the target at _shiftSpeed. If movement stops or freezes partway, the object
 * snaps straight to the target. Start first rescales the y bounds to the screen.
 */
using System;
using UnityEngine;

public class ShiftSoldier3 : MonoBehaviour 
{
	
	private enum SHIFT_DIRECTION
	{
		SHIFT_UP,
		SHIFT_DOWN
	}
	
	public float _shiftSpeed;
	public float _shiftOffset;
	public float maxY_up;
	public float maxY_down;
	
	private SHIFT_DIRECTION ShiftDirection;
	private bool isshiftObject;
	private Vector3 targetPos;

	// Use this for initialization
	void Start () 
	{
		isshiftObject=false;
		SetBoundsAsPerRes();
		InvokeRepeating("ChooseDirectionAndActivateShift",0f,5f);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(isshiftObject)
			ShiftObject();
	}
	
	private void ChooseDirectionAndActivateShift()
	{
		if(!GetComponent<EnemyMovement>().stopWalking && !GetComponent<EnemyMovement>().EnemyFreezed && !isshiftObject)
		{
			int _rand=UnityEngine.Random.Range(0,2);
			switch(_rand)
			{
				case 0 : 
					// An upward shift is clamped to maxY_up, so y 90 with an offset of 20 and a
					// top of 100 gives 100. At or above the top, the shift goes down instead,
					// unclamped.
					if(transform.position.y<maxY_up)
					{
						targetPos=new Vector3(transform.position.x,Mathf.Clamp(transform.position.y+_shiftOffset,maxY_down,maxY_up),transform.position.z);
						targetPos.z+=0.05f;
					}
					else
					{
						targetPos=new Vector3(transform.position.x,transform.position.y-_shiftOffset,transform.position.z);
						targetPos.z-=0.05f;
					}
					break;
					
				case 1 : 
					if(transform.position.y>maxY_down)
					{
						targetPos=new Vector3(transform.position.x,Mathf.Clamp(transform.position.y-_shiftOffset,maxY_down,maxY_up),transform.position.z);
						targetPos.z-=0.05f;
					}
					else
					{
						targetPos=new Vector3(transform.position.x,transform.position.y+_shiftOffset,transform.position.z);
						targetPos.z+=0.05f;
					}
					break;
			}
			isshiftObject=true;
		}
	}
	
	private void ShiftObject()
	{
		if(!GetComponent<EnemyMovement>().stopWalking && !GetComponent<EnemyMovement>().EnemyFreezed)
		{
			transform.position=Vector3.MoveTowards(transform.position,targetPos,_shiftSpeed*Time.deltaTime);
			if(Vector3.Distance(transform.position,targetPos)<0.01f)
			{
				isshiftObject=false;
			}
		}
		else
		{
			transform.position=targetPos;
			isshiftObject=false;
		}
	}
	
	public void SetBoundsAsPerRes()
	{
		// The bounds are read against GameManager.MAX_HEIGHT and scaled to the screen height. A
		// bound of 320 with a MAX_HEIGHT of 640 on a 1280-high screen becomes 640. The fields are
		// overwritten, so every call scales them again.
		float height=maxY_up/GameManager.MAX_HEIGHT*100;
		maxY_up=height/100*Screen.height;
		
		height=maxY_down/GameManager.MAX_HEIGHT*100;
		maxY_down=height/100*Screen.height;
	}
}
