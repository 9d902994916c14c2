/*
 * Menu on clickable planes: unregistered players go to First Login. Hovering "Plane" shows a hint,
 * and clicking loads the playground or quits.
 */
using UnityEngine;

public class login_screen : MonoBehaviour
{
	void Awake ()
	{
		// A missing key reads as 0, so any value but 1 counts as unregistered.
		if (PlayerPrefs.GetInt("Already register4") != 1)
		{
			UnityEngine.SceneManagement.SceneManager.LoadScene("First Login");
		}
	}

	void Start()
	{
		PlayerPrefs.Save();
	}

	void OnMouseOver()
	{
		string nameis = this.name;

		if (nameis == "Plane")
		{
			GameObject.Find("text").GetComponent<GUIText>().enabled = true;
		}
	}

	void OnMouseDown()
	{
		string nameis = this.name;

		if (nameis == "Plane")
		{
			UnityEngine.SceneManagement.SceneManager.LoadScene("TTC_Playground");
		}
		else if (nameis == "Plane_Quitter")
		{
			Application.Quit();
		}
	}

	void OnMouseExit()
	{
		string nameis = this.name;

		if (nameis == "Plane")
		{
			GameObject.Find("text").GetComponent<GUIText>().enabled = false;
		}
	}
}
