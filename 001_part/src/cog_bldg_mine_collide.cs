using UnityEngine;
using System;
using Array = UnityScript.Lang.Array;
using System.Collections;

[Serializable()]
public class cog_bldg_mine_collide : MonoBehaviour
{
	public Array arr_visite = new Array();
	public Material mine_red;


	// Use this for initialization
	public void Start () {
		// Both flags are reset to 0 whenever this script starts, so earlier values saved in
		// PlayerPrefs do not carry over.
		PlayerPrefs.SetInt("Declenche_Mine_CB",0);
		PlayerPrefs.SetInt("Cog Door Already Open",0);

	}
	
	public IEnumerator OnCollisionEnter(Collision col){

		yield break;
	}
	
	public bool check_array(Array arr, string x){
		if(arr.length == 0){
			return false;
		}
		// Uses object.Equals, so an element matches only when it is an equal string; other types
		// never match x.
		for(int i=0;i<=arr.length-1;i++){
			if(object.Equals(arr[i], x)){
				return true;
			}
		}
		return false;
	}

	public void Update () {
		
	}
}
