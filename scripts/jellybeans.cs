/*
 * Hi copies the Jellybeans value of the score type into the Jellybeans PlayerPrefs key.
 */
using UnityEngine;

public class jellybeans : MonoBehaviour
{
	private score toon_score;

	public void Hi()
	{
		toon_score = GameObject.Find("Toon_Prototype_1").GetComponent(typeof(score)) as score;
		PlayerPrefs.SetInt("Jellybeans", score.Jellybeans);
	}
}
