/*
 * Drives the map page's two destinations. Hovering a teleport object or either of its two labels
 * shows that destination's label pair and hides the other's, and clicking any of them loads the
 * matching scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using UnityScript.Lang;

[System.Serializable]
public class onmouseover_carte : UnityEngine.MonoBehaviour
{
	public virtual void  Start()
	{}
	
	/// <summary>
	/// Called every frame while the pointer stays over the collider, so the shown pair is set again
	/// continuously, and hovering one destination always hides the other's pair.
	/// </summary>
	public virtual void  OnMouseOver()
	{
		string hoveredName = name;
	
		if(hoveredName == "TP_TTC_Playground" || hoveredName == "TO_TTC" || hoveredName == "TO_TTC_GUI")
		{
			((GUITexture)GameObject.Find("TO_TTC").GetComponent(typeof(GUITexture))).enabled = true;
			((GUIText)GameObject.Find("TO_TTC_GUI").GetComponent(typeof(GUIText))).enabled = true;
			((GUITexture)GameObject.Find("TO_ESTATE").GetComponent(typeof(GUITexture))).enabled = false;
			((GUIText)GameObject.Find("TO_ESTATE_GUI").GetComponent(typeof(GUIText))).enabled = false;
		}
		else if(hoveredName == "TP_Estate" || hoveredName == "TO_ESTATE" || hoveredName == "TO_ESTATE_GUI")
		{
			((GUITexture)GameObject.Find("TO_TTC").GetComponent(typeof(GUITexture))).enabled = false;
			((GUIText)GameObject.Find("TO_TTC_GUI").GetComponent(typeof(GUIText))).enabled = false;
			((GUITexture)GameObject.Find("TO_ESTATE").GetComponent(typeof(GUITexture))).enabled = true;
			((GUIText)GameObject.Find("TO_ESTATE_GUI").GetComponent(typeof(GUIText))).enabled = true;
			
		}
	}
	
	public virtual void  OnMouseDown()
	{
		string clickedName = name;
	
		if(clickedName == "TP_TTC_Playground" || clickedName == "TO_TTC" || clickedName == "TO_TTC_GUI")
		{
			// LoadScene finds a scene by name only if that scene is included in the build
			// settings.
			SceneManager.LoadScene("TTC_Playground");
		}
		else if(clickedName == "TP_Estate" || clickedName == "TO_ESTATE" || clickedName == "TO_ESTATE_GUI")
		{
			SceneManager.LoadScene("Toon_Estate");
		}
	}
	
	/// <summary>
	/// Only the two TP_ objects hide their pair on exit. Leaving a label object hides nothing, so
	/// the pair stays up until another hover or exit changes it.
	/// </summary>
	public virtual void  OnMouseExit()
	{
		string exitedName = name;
	
		if(exitedName == "TP_TTC_Playground")
		{
			((GUITexture)GameObject.Find("TO_TTC").GetComponent(typeof(GUITexture))).enabled = false;
			((GUIText)GameObject.Find("TO_TTC_GUI").GetComponent(typeof(GUIText))).enabled = false;
		}
		else if(exitedName == "TP_Estate")
		{
			((GUITexture)GameObject.Find("TO_ESTATE").GetComponent(typeof(GUITexture))).enabled = false;
			((GUIText)GameObject.Find("TO_ESTATE_GUI").GetComponent(typeof(GUIText))).enabled = false;
		}
	}
	
	public virtual void  Update()
	{}
	
}
