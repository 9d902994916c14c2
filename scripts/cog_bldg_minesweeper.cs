/*
 * Runs the same DEFCON display animation as the building lights script, without gates or a
 * preference check. The caution text pulses between sizes 48 and 72, and the two arrows slide in
 * mirror image with the left one between x of -381 and -370, at 0.4 units per frame.
 */
using UnityEngine;
using System;

[Serializable()]
public class cog_bldg_minesweeper : MonoBehaviour
{
	int random;
	/// <summary>
	/// 0 while the caution text grows, 1 while it shrinks; font_step adds or subtracts 0.4 each
	/// frame, so one point changes every three frames.
	/// </summary>
	int defcon_state = 0;
	float font_step =0;
	int defcon_state_arrow = 0;

	// Update is called once per frame
	public void Update () {
		

		
		// Only the left caution text is read; the right one follows it point for point.
		if (GameObject.Find ("DEFCON Caution_Left").GetComponent<TextMesh>().fontSize >= 72)
			defcon_state = 1;
		if (GameObject.Find ("DEFCON Caution_Left").GetComponent<TextMesh>().fontSize <= 48)
			defcon_state = 0;
		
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
		
		// Between -381 and -370 the direction holds, so the arrow crosses the full 11 units, about
		// 28 frames per leg.
		if (GameObject.Find ("DEFCON Arrow_Left").transform.position.x > -370) {
			defcon_state_arrow = 0;
		}
		
		if (GameObject.Find ("DEFCON Arrow_Left").transform.position.x < -381) {
			defcon_state_arrow = 1;
		}
		
		if (defcon_state_arrow == 1) {
			// The right arrow moves opposite the left and its own position is never checked.
			if (GameObject.Find ("DEFCON Arrow_Left").transform.position.x < -370) {
				GameObject.Find ("DEFCON Arrow_Left").transform.position = new Vector3(GameObject.Find ("DEFCON Arrow_Left").transform.position.x + 0.4f , GameObject.Find ("DEFCON Arrow_Left").transform.position.y , GameObject.Find ("DEFCON Arrow_Left").transform.position.z);
				GameObject.Find ("DEFCON Arrow_Right").transform.position = new Vector3( GameObject.Find ("DEFCON Arrow_Right").transform.position.x - 0.4f, GameObject.Find ("DEFCON Arrow_Right").transform.position.y , GameObject.Find ("DEFCON Arrow_Right").transform.position.z); 
			}
		}
		
		if (defcon_state_arrow == 0) {
			if (GameObject.Find ("DEFCON Arrow_Left").transform.position.x <= -381) {
			} else {
				GameObject.Find ("DEFCON Arrow_Left").transform.position = new Vector3(GameObject.Find ("DEFCON Arrow_Left").transform.position.x - 0.4f , GameObject.Find ("DEFCON Arrow_Left").transform.position.y , GameObject.Find ("DEFCON Arrow_Left").transform.position.z);
				GameObject.Find ("DEFCON Arrow_Right").transform.position = new Vector3( GameObject.Find ("DEFCON Arrow_Right").transform.position.x + 0.4f, GameObject.Find ("DEFCON Arrow_Right").transform.position.y , GameObject.Find ("DEFCON Arrow_Right").transform.position.z); 
			}
		}	
		
	}

}
