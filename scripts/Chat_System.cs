/*
 * Drives a one-line chat: Return opens a hidden input field, a second Return with text moves that
 * text into a bubble, and a coroutine hides the bubble after bubble_show_time seconds.
 * OnValueChange caps the typed text and flags over-long words, and Update shows that flag by
 * turning the input text red.
 */
using System;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[Serializable]
public class Chat_System : MonoBehaviour
{
	public InputField input;

	public Text input_text;

	public Image input_image;

	public string text;

	public int chat_bubble_shows;

	public float bubble_show_time;

	public int red_text;

	public Text chat_text;

	public RawImage chat_bubble;

	public GameObject toon_description;

	public GameObject toon_book_pages;

	public Chat_System()
	{
		bubble_show_time = 5f;
	}

	public void Start()
	{
		input.enabled = false;
		input_image.enabled = false;
		chat_text.enabled = false;
		chat_bubble.enabled = false;
	}

	public void OnValueChange(string x)
	{
		// Text past 63 characters is cut off and written back into the field; the word check below
		// still runs on x as received.
		if (x.Length > 63)
		{
			text = x.Substring(0, 63);
			input.text = text;
		}
		int long_word = 0;
		// A single word over 21 characters sets the flag, with words split only on spaces.
		foreach (string word in x.Split(' '))
		{
			if (word.Length > 21)
			{
				long_word = 1;
			}
		}
		if (long_word == 1)
		{
			red_text = 1;
		}
		else
		{
			red_text = 0;
		}
	}

	/// <summary>
	/// Return opens the input; Return again with text shows it in the bubble.
	/// </summary>
	public void Update()
	{
		if (Input.GetKeyDown(KeyCode.Return))
		{
			if (!input.enabled)
			{
				input.enabled = true;
				input_image.enabled = true;
			}
			else if (input.text != string.Empty)
			{
				chat_text.text = input.text;
				input.text = string.Empty;
				input.enabled = false;
				input_image.enabled = false;
				chat_text.enabled = true;
				chat_bubble.enabled = true;
				StartCoroutine(show_bubble());
			}
		}
		input_text.color = red_text == 1 ? Color.red : Color.black;
	}

	/// <summary>
	/// The bubble hides once the last message shown has had its bubble_show_time seconds.
	/// </summary>
	public System.Collections.IEnumerator show_bubble()
	{
		// With two messages sent 2 seconds apart, the first timer only brings the count down to 1,
		// so the bubble stays shown.
		chat_bubble_shows++;
		yield return new WaitForSeconds(bubble_show_time);
		chat_bubble_shows--;
		if (chat_bubble_shows == 0)
		{
			chat_text.enabled = false;
			chat_bubble.enabled = false;
		}
	}
}
