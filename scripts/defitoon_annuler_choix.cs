/*
 * Closes the challenge screen without choosing. It hides the screen, sets enabled on the
 * defitoon_generator_TTC component of all four officer objects and sets "peut bouger" to 1.
 */
using UnityEngine;

[System.Serializable]
public class defitoon_annuler_choix : MonoBehaviour
{
	public virtual void  Start (){
	}
	
	public virtual void  OnMouseDown (){
		// Found while still active, since GameObject.Find skips inactive objects.
		GameObject.Find("Défitoon Screen").SetActive(false);
		//enable l'autre scripts
		((defitoon_generator_TTC)GameObject.Find("Toon_HQ_Officer_1").GetComponent(typeof(defitoon_generator_TTC))).enabled = true;
		((defitoon_generator_TTC)GameObject.Find("Toon_HQ_Officer_2").GetComponent(typeof(defitoon_generator_TTC))).enabled = true;
		((defitoon_generator_TTC)GameObject.Find("Toon_HQ_Officer_3").GetComponent(typeof(defitoon_generator_TTC))).enabled = true;
		((defitoon_generator_TTC)GameObject.Find("Toon_HQ_Officer_4").GetComponent(typeof(defitoon_generator_TTC))).enabled = true;
		
		PlayerPrefs.SetInt("peut bouger",1);
	}
	
	public virtual void  Update (){
	}
}
