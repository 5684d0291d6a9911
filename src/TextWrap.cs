using System;
using UnityEngine;

public class TextWrap : MonoBehaviour 
{
	public string DisplayMsg;
	public TextMesh Msg;
	public int LineLength;
	// Use this for initialization
	void Start () 
	{
		Msg.text=DisplayMsg;
		Msg.text=ResolveTextSize(Msg.text,LineLength);
	}
	
	string ResolveTextSize(string input, int lineLength) 
	{
     
		// Split string by "*" 
		string[] words = input.Split("*"[0]); 
     	
		// Prepare result 
		string result = ""; 
     
		// Temp line string 
		string line = ""; 
		 
		// for each all words 
		foreach(string s in words) 
		{ 
			// Append current word into line 
			string temp = line + " " + s;
			 
			// If line length is bigger than lineLength 
			if(temp.Length > lineLength)
			{ 
				// Append current line into result 
				result += line + "\n"; 
				// Remain word append into new line 
				line = s; ; 
			} 
			else 
			{ 
				// Append current word into line 
				line = temp; 
			} 
		}
     
		result += line; 
		
		// Removes the leading space added before the first word. An empty input gives " ", which
		// ends up empty.
		return result.Substring(1, result.Length-1); 

	} 
}
