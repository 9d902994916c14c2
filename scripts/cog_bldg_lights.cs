/*
 * Opens four gate door pairs and animates two DEFCON warning displays. A collision with one of
 * four signal objects recolours that signal's lamps and sets a gate flag in OnCollisionEnter.
 * Update then turns the matching doors a little each frame until they stand about 45 degrees open.
 * Update also pulses the caution text between sizes 48 and 72 and, while the Is_In_Bldg preference
 * is 1, slides the two arrows back and forth in mirror image. All objects are found by scene name
 * every frame.
 */
using UnityEngine;
using System;

[Serializable()]
public class cog_bldg_lights : MonoBehaviour
{
	public Material green_light;
	public Material neutral_light;

	/// <summary>
	/// Gate flags are 0 until the matching signal is hit, then 1; nothing in this class resets
	/// them.
	/// </summary>
	int barrier_so;
	int barrier_se;
	int barrier_no;
	int barrier_ne;
	int random;
	/// <summary>
	/// 0 while the caution text grows, 1 while it shrinks; it changes only at the 48 and 72 ends.
	/// </summary>
	int defcon_state = 0;

	/// <summary>
	/// Progress toward the next one-point font change, moved by 0.4 per frame.
	/// </summary>
	float font_step = 0;
	int defcon_state_arrow = 0;


	// Use this for initialization
	public void Start () {
		
	}
	
	/// <summary>
	/// Each signal needs children named Green_button and Red_button; hitting one again only
	/// reapplies the same materials and flag.
	/// </summary>
	public void OnCollisionEnter(Collision col){
		if (col.gameObject.name == "Feu_Bicolore_SO") {
			GameObject.Find("Feu_Bicolore_SO").transform.Find("Green_button").GetComponent<Renderer>().material=green_light;
			GameObject.Find("Feu_Bicolore_SO").transform.Find("Red_button").GetComponent<Renderer>().material=neutral_light;
			barrier_so=1;
		}
		if (col.gameObject.name == "Feu_Bicolore_SE") {
			GameObject.Find("Feu_Bicolore_SE").transform.Find("Green_button").GetComponent<Renderer>().material=green_light;
			GameObject.Find("Feu_Bicolore_SE").transform.Find("Red_button").GetComponent<Renderer>().material=neutral_light;
			barrier_se=1;
		}
		if (col.gameObject.name == "Feu_Bicolore_NO") {
			GameObject.Find("Feu_Bicolore_NO").transform.Find("Green_button").GetComponent<Renderer>().material=green_light;
			GameObject.Find("Feu_Bicolore_NO").transform.Find("Red_button").GetComponent<Renderer>().material=neutral_light;
			barrier_no=1;
		}
		if (col.gameObject.name == "Feu_Bicolore_NE") {
			GameObject.Find("Feu_Bicolore_NE").transform.Find("Green_button").GetComponent<Renderer>().material=green_light;
			GameObject.Find("Feu_Bicolore_NE").transform.Find("Red_button").GetComponent<Renderer>().material=neutral_light;
			barrier_ne=1;
		}
	}
	
	// Update is called once per frame
	public void Update () {

		//BARRIER SO
		if (barrier_so == 1) {
			// Euler y reads 0 to 360, so the right door, turning negatively from 0, wraps to just
			// under 360. The == 0 test lets its first step run, and it then turns at 5 degrees per
			// second while y >= 315, about 9 seconds in all. The left door below mirrors this
			// until y passes 45.
			if (GameObject.Find("Door_SO_right").transform.eulerAngles.y >= 315 || GameObject.Find("Door_SO_right").transform.eulerAngles.y == 0) {
				GameObject.Find("Door_SO_right").transform.Rotate(0,-(Time.deltaTime*5),0);
			}
			if (GameObject.Find("Door_SO_left").transform.eulerAngles.y <= 45) {
				GameObject.Find("Door_SO_left").transform.Rotate(0,(Time.deltaTime*5),0);
			}
		}
		//BARRIER SE
		if (barrier_se == 1) {
			if (GameObject.Find("Door_SE_right").transform.eulerAngles.y >= 315 || GameObject.Find("Door_SE_right").transform.eulerAngles.y == 0) {
				GameObject.Find("Door_SE_right").transform.Rotate(0,-(Time.deltaTime*5),0);
			}
			if (GameObject.Find("Door_SE_left").transform.eulerAngles.y <= 45) {
				GameObject.Find("Door_SE_left").transform.Rotate(0,(Time.deltaTime*5),0);
			}
		}
		//BARRIER NO
		if (barrier_no == 1) {
			if (GameObject.Find("Door_NO_right").transform.eulerAngles.y >= 315 || GameObject.Find("Door_NO_right").transform.eulerAngles.y == 0) {
				GameObject.Find("Door_NO_right").transform.Rotate(0,-(Time.deltaTime*5),0);
			}
			if (GameObject.Find("Door_NO_left").transform.eulerAngles.y <= 45) {
				GameObject.Find("Door_NO_left").transform.Rotate(0,(Time.deltaTime*5),0);
			}
		}
		//BARRIER NE
		if (barrier_ne == 1) {
			if (GameObject.Find("Door_NE_right").transform.eulerAngles.y >= 315 || GameObject.Find("Door_NE_right").transform.eulerAngles.y == 0) {
				GameObject.Find("Door_NE_right").transform.Rotate(0,-(Time.deltaTime*5),0);
			}
			if (GameObject.Find("Door_NE_left").transform.eulerAngles.y <= 45) {
				GameObject.Find("Door_NE_left").transform.Rotate(0,(Time.deltaTime*5),0);
			}
		}

		// Only the left text is read and the right one changes in step, so both stay equal only if
		// they start equal.
		if (GameObject.Find ("DEFCON Caution_Left").GetComponent<TextMesh>().fontSize >= 72)
						defcon_state = 1;
		if (GameObject.Find ("DEFCON Caution_Left").GetComponent<TextMesh>().fontSize <= 48)
						defcon_state = 0;

		// Counted in frames, not Time.deltaTime: steps of 0.4, 0.8 and 1.2 give one point per
		// three frames, so 48 to 72 takes 72 frames.
		if (GameObject.Find ("DEFCON Caution_Left").GetComponent<TextMesh> ().fontSize <= 72 && defcon_state == 0) {
			font_step+=0.4f;
			if(font_step >= 1){
				GameObject.Find ("DEFCON Caution_Left").GetComponent<TextMesh> ().fontSize+=1;
				GameObject.Find ("DEFCON Caution_Right").GetComponent<TextMesh> ().fontSize+=1;
				font_step = 0;
			}
						
		} else if (GameObject.Find ("DEFCON Caution_Left").GetComponent<TextMesh> ().fontSize >= 48 && defcon_state == 1){
			font_step-=0.4f;
			if(font_step <= -1){
				GameObject.Find ("DEFCON Caution_Left").GetComponent<TextMesh> ().fontSize-=1;
				GameObject.Find ("DEFCON Caution_Right").GetComponent<TextMesh> ().fontSize-=1;
				font_step = 0;
			}
		}


		if(PlayerPrefs.GetInt("Is_In_Bldg") == 1){
		// Between -344 and -334 neither test fires, so the arrow keeps its direction and sweeps
		// the full range.
		if (GameObject.Find ("DEFCON Arrow_Left").transform.position.x > -334) {
						defcon_state_arrow = 0;
				}
				
				if (GameObject.Find ("DEFCON Arrow_Left").transform.position.x < -344) {
						defcon_state_arrow = 1;
				}
				
				if (defcon_state_arrow == 1) {
						if (GameObject.Find ("DEFCON Arrow_Left").transform.position.x >= -334) {
						} else {
						// At 0.7 units per frame a 10-unit leg takes about 15 frames; the right
						// arrow's position is never checked, so its range depends on where it
						// starts.
						GameObject.Find ("DEFCON Arrow_Left").transform.position = new Vector3(GameObject.Find ("DEFCON Arrow_Left").transform.position.x + 0.7f , GameObject.Find ("DEFCON Arrow_Left").transform.position.y , GameObject.Find ("DEFCON Arrow_Left").transform.position.z);
						GameObject.Find ("DEFCON Arrow_Right").transform.position = new Vector3( GameObject.Find ("DEFCON Arrow_Right").transform.position.x - 0.7f, GameObject.Find ("DEFCON Arrow_Right").transform.position.y , GameObject.Find ("DEFCON Arrow_Right").transform.position.z); 
						}
				}
				
				if (defcon_state_arrow == 0) {
						if (GameObject.Find ("DEFCON Arrow_Left").transform.position.x <= -344) {
						} else {
						GameObject.Find ("DEFCON Arrow_Left").transform.position = new Vector3(GameObject.Find ("DEFCON Arrow_Left").transform.position.x - 0.7f , GameObject.Find ("DEFCON Arrow_Left").transform.position.y , GameObject.Find ("DEFCON Arrow_Left").transform.position.z);
						GameObject.Find ("DEFCON Arrow_Right").transform.position = new Vector3( GameObject.Find ("DEFCON Arrow_Right").transform.position.x + 0.7f, GameObject.Find ("DEFCON Arrow_Right").transform.position.y , GameObject.Find ("DEFCON Arrow_Right").transform.position.z); 
						}
				}
		}

	}
}
