/*
 * Quits the application when the object named Game_Quit or Quitter is clicked; any other name does
 * nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using UnityScript.Lang;

[System.Serializable]
public class options_page_clic : UnityEngine.MonoBehaviour
{
	public virtual void  Start()
	{}
	
	public virtual void  OnMouseDown()
	{
		string buttonName = name;
	
		if(buttonName == "Game_Quit" || buttonName == "Quitter")
		{
			Application.Quit();
		}	
	}
	
	public virtual void  Update()
	{}
	
}
