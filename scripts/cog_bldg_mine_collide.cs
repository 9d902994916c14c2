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
	
	/// <summary>
	/// A tile counts the first time it is stepped on: a mine turns red and sets off the cogs.
	/// </summary>
	public IEnumerator OnCollisionEnter(Collision col){
		if(!check_array(arr_visite, col.gameObject.name)){
			arr_visite.Add(col.gameObject.name);
			if(col.gameObject.tag == "Mine"){
				col.gameObject.GetComponent<Renderer>().material = mine_red;
				PlayerPrefs.SetInt("Declenche_Mine_CB",1);
			}
		}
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
