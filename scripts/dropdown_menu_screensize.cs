/*
 * Keeps the options page's screen size, volume and name colour in step with saved preferences.
 * Awake loads the sliders from PlayerPrefs. Each frame, Update applies the dropdown's resolution,
 * saves the colour and volume sliders, and repaints the toon description, the colour swatch and
 * three gradient materials from those values.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using UnityScript.Lang;

[System.Serializable]
public class dropdown_menu_screensize : UnityEngine.MonoBehaviour
{
	public Dropdown Drop_menu;

	public Scrollbar sound_slider;

	public Scrollbar colorpick_r;

	public Scrollbar colorpick_g;

	public Scrollbar colorpick_b;

	public Material gradient_red;

	public Material gradient_green;

	public Material gradient_blue;

	/// <summary>
	/// Awake fills the sliders from the save before any Update writes them back, so a stored colour
	/// or volume is not overwritten.
	/// </summary>
	public virtual void  Awake()
	{
		// A save without a volume keeps the slider's own value.
		sound_slider.value = PlayerPrefs.GetFloat("Volume general", sound_slider.value);
		// Unlike the volume, a missing colour key reads as 0, so a fresh save starts all three
		// sliders at 0 and the description text black.
		colorpick_r.value = PlayerPrefs.GetFloat("Toon_Name_Color_R");
		colorpick_g.value = PlayerPrefs.GetFloat("Toon_Name_Color_G");
		colorpick_b.value = PlayerPrefs.GetFloat("Toon_Name_Color_B");
		((TextMesh)GameObject.Find("Toon Description").GetComponent(typeof(TextMesh))).GetComponent<Renderer>().material.color = new Color32(
			255,
			255,
			255,
			255);
		((TextMesh)GameObject.Find("Toon Description").GetComponent(typeof(TextMesh))).GetComponent<Renderer>().material.color = new Color(colorpick_r.value, colorpick_g.value, colorpick_b.value);
	}
	
	public virtual void  Update()
	{
		// This runs every frame, so while a nonzero option is selected the same fullscreen
		// resolution is requested again on each frame. Index 0, or any index above 9, leaves the
		// resolution alone.
		switch (Drop_menu.value) {
			case 1:
				Screen.SetResolution(1280, 720, true);
				break;
			case 2:
				Screen.SetResolution(1280, 600, true);
				break;
			case 3:
				Screen.SetResolution(800, 600, true);
				break;
			case 4:
				Screen.SetResolution(640, 480, true);
				break;
			case 5:
				Screen.SetResolution(640, 400, true);
				break;
			case 6:
				Screen.SetResolution(512, 384, true);
				break;
			case 7:
				Screen.SetResolution(400, 300, true);
				break;
			case 8:
				Screen.SetResolution(320, 240, true);
				break;
			case 9:
				Screen.SetResolution(300, 200, true);
				break;
		}
		
		// Saving every frame keeps the stored colour and volume equal to the sliders, so the reads
		// below, and the listener volume, use this frame's values.
		PlayerPrefs.SetFloat("Toon_Name_Color_R",colorpick_r.value);
		PlayerPrefs.SetFloat("Toon_Name_Color_G",colorpick_g.value);
		PlayerPrefs.SetFloat("Toon_Name_Color_B",colorpick_b.value);
		PlayerPrefs.SetFloat("Volume general",sound_slider.value);
		((TextMesh)GameObject.Find("Toon Description").GetComponent(typeof(TextMesh))).GetComponent<Renderer>().material.color = new Color32(
			255,
			255,
			255,
			255);
		((TextMesh)GameObject.Find("Toon Description").GetComponent(typeof(TextMesh))).GetComponent<Renderer>().material.color = new Color(PlayerPrefs.GetFloat("Toon_Name_Color_R"), PlayerPrefs.GetFloat("Toon_Name_Color_G"), PlayerPrefs.GetFloat("Toon_Name_Color_B"));
		((Image)GameObject.Find("Toon_Name_Color").GetComponent(typeof(Image))).color = new Color(PlayerPrefs.GetFloat("Toon_Name_Color_R"), PlayerPrefs.GetFloat("Toon_Name_Color_G"), PlayerPrefs.GetFloat("Toon_Name_Color_B"));
		// Each gradient material sweeps its own channel from 0 to 255 and holds the other two at
		// the current slider values. Scrollbar values stay within 0 to 1, so each byte cast stays
		// within 0 to 255. Example: G = 0.5 and B = 1 give red ends (0, 127, 255) and (255, 127,
		// 255), since 127.5 truncates to 127.
		gradient_red.SetColor("_Color", new Color32(
			0,
			(byte)(colorpick_g.value * 255),
			(byte)(colorpick_b.value * 255),
			255));
		gradient_red.SetColor("_Color2", new Color32(
			255,
			(byte)(colorpick_g.value * 255),
			(byte)(colorpick_b.value * 255),
			255));		gradient_green.SetColor("_Color", new Color32(
			(byte)(colorpick_r.value * 255),
			0,
			(byte)(colorpick_b.value * 255),
			255));
		gradient_green.SetColor("_Color2", new Color32(
			(byte)(colorpick_r.value * 255),
			255,
			(byte)(colorpick_b.value * 255),
			255));
		gradient_blue.SetColor("_Color", new Color32(
			(byte)(colorpick_r.value * 255),
			(byte)(colorpick_g.value * 255),
			0,
			255));
		gradient_blue.SetColor("_Color2", new Color32(
			(byte)(colorpick_r.value * 255),
			(byte)(colorpick_g.value * 255),
			255,
			255));
		AudioListener.volume = PlayerPrefs.GetFloat("Volume general");
	}
	
}
