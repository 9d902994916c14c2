/*
 * Each frame, this turns saved counters into a stats panel for four cog kinds, using one block per
 * kind with the same numbers. For each kind, five per-level counts are read from PlayerPrefs.
 * Their sum sets the height of a vertical bar and fills a total label, and each count also gets
 * its own label. A separate "Part" counter drives a horizontal bar labelled out of 10. Nothing
 * carries over between frames: each private float only holds that frame's size before it is
 * written to its RectTransform. Keys that were never saved read as 0, which gives an empty bar and
 * "0" labels.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Cog_Stats : MonoBehaviour
{
	/// <summary>
	/// Vertical bar, kept 100 wide, whose height is 4.5 per cog counted across the five levels of
	/// this kind.
	/// </summary>
	public RectTransform forebar_flunky;

	/// <summary>
	/// Recomputed in Update every frame before it is applied to the bar.
	/// </summary>
	private float forebar_flunky_height;

	/// <summary>
	/// Shows the sum of the five level counts, the same sum that sizes the bar, but without the
	/// bar's 450 cap.
	/// </summary>
	public Text nb_flunky_g;

	/// <summary>
	/// These five labels each show one level's count as saved, with no cap.
	/// </summary>
	public Text nb_flunky_l1;

	public Text nb_flunky_l2;

	public Text nb_flunky_l3;

	public Text nb_flunky_l4;

	public Text nb_flunky_l5;

	/// <summary>
	/// Horizontal bar, kept 50 high, whose width is 25 per saved part.
	/// </summary>
	public RectTransform forebar_flunky_part;

	private float forebar_flunky_part_height;

	/// <summary>
	/// Shows the raw part count followed by " / 10".
	/// </summary>
	public Text nb_part_flunky;

	public RectTransform forebar_bottom_feeder;

	private float forebar_bottom_feeder_height;

	public Text nb_bottom_feeder_g;

	public Text nb_bottom_feeder_l1;

	public Text nb_bottom_feeder_l2;

	public Text nb_bottom_feeder_l3;

	public Text nb_bottom_feeder_l4;

	public Text nb_bottom_feeder_l5;

	public RectTransform forebar_bottom_feeder_part;

	private float forebar_bottom_feeder_part_height;

	public Text nb_part_bottom_feeder;

	public RectTransform forebar_short_change;

	private float forebar_short_change_height;

	public Text nb_short_change_g;

	public Text nb_short_change_l1;

	public Text nb_short_change_l2;

	public Text nb_short_change_l3;

	public Text nb_short_change_l4;

	public Text nb_short_change_l5;

	public RectTransform forebar_short_change_part;

	private float forebar_short_change_part_height;

	public Text nb_part_short_change;

	public RectTransform forebar_cold_caller;

	private float forebar_cold_caller_height;

	public Text nb_cold_caller_g;

	public Text nb_cold_caller_l1;

	public Text nb_cold_caller_l2;

	public Text nb_cold_caller_l3;

	public Text nb_cold_caller_l4;

	public Text nb_cold_caller_l5;

	public RectTransform forebar_cold_caller_part;

	private float forebar_cold_caller_part_height;

	public Text nb_part_cold_caller;

	/// <summary>
	/// Empty: all reading and drawing happens in Update, so the panel picks up PlayerPrefs changes
	/// on the next frame.
	/// </summary>
	public void Start()
	{
	}

	public void Update()
	{
		// A total of 100 cogs reaches the 450 cap exactly. For example, counts 3, 2, 0, 0, 1 give
		// 6 * 4.5 = 27 units tall.
		forebar_flunky_height = (PlayerPrefs.GetInt("Flunky lvl1") + PlayerPrefs.GetInt("Flunky lvl2") + PlayerPrefs.GetInt("Flunky lvl3") + PlayerPrefs.GetInt("Flunky lvl4") + PlayerPrefs.GetInt("Flunky lvl5")) * 4.5f;
		// Only values above 450 are clamped, so past 100 cogs the bar stays at full height while
		// the total label keeps counting.
		if (!(forebar_flunky_height <= 450f))
		{
			forebar_flunky_height = 450f;
		}
		// sizeDelta sets the size relative to the anchors, so this fixes the width at 100 and the
		// height as computed.
		forebar_flunky.sizeDelta = new Vector2(100f, forebar_flunky_height);
		// The five keys are read a second time rather than reusing the bar value, because that
		// value is scaled and capped.
		nb_flunky_g.text = (PlayerPrefs.GetInt("Flunky lvl1") + PlayerPrefs.GetInt("Flunky lvl2") + PlayerPrefs.GetInt("Flunky lvl3") + PlayerPrefs.GetInt("Flunky lvl4") + PlayerPrefs.GetInt("Flunky lvl5")).ToString();
		nb_flunky_l1.text = PlayerPrefs.GetInt("Flunky lvl1").ToString();
		nb_flunky_l2.text = PlayerPrefs.GetInt("Flunky lvl2").ToString();
		nb_flunky_l3.text = PlayerPrefs.GetInt("Flunky lvl3").ToString();
		nb_flunky_l4.text = PlayerPrefs.GetInt("Flunky lvl4").ToString();
		nb_flunky_l5.text = PlayerPrefs.GetInt("Flunky lvl5").ToString();
		// 10 parts give 250, the cap; for example, 4 parts give a width of 100.
		forebar_flunky_part_height = PlayerPrefs.GetInt("Flunky Part") * 25;
		// Above 10 parts the bar stays at 250 while the label shows the real count. For example,
		// 12 parts draw a 250-wide bar under "12 / 10".
		if (!(forebar_flunky_part_height <= 250f))
		{
			forebar_flunky_part_height = 250f;
		}
		// Here the computed value goes first in the Vector2, unlike the level bar, so this bar
		// grows sideways.
		forebar_flunky_part.sizeDelta = new Vector2(forebar_flunky_part_height, 50f);
		nb_part_flunky.text = PlayerPrefs.GetInt("Flunky Part") + " / 10";
		// Same steps as the block above, using the keys prefixed "Bottom Feeder".
		forebar_bottom_feeder_height = (PlayerPrefs.GetInt("Bottom Feeder lvl1") + PlayerPrefs.GetInt("Bottom Feeder lvl2") + PlayerPrefs.GetInt("Bottom Feeder lvl3") + PlayerPrefs.GetInt("Bottom Feeder lvl4") + PlayerPrefs.GetInt("Bottom Feeder lvl5")) * 4.5f;
		if (!(forebar_bottom_feeder_height <= 450f))
		{
			forebar_bottom_feeder_height = 450f;
		}
		forebar_bottom_feeder.sizeDelta = new Vector2(100f, forebar_bottom_feeder_height);
		nb_bottom_feeder_g.text = (PlayerPrefs.GetInt("Bottom Feeder lvl1") + PlayerPrefs.GetInt("Bottom Feeder lvl2") + PlayerPrefs.GetInt("Bottom Feeder lvl3") + PlayerPrefs.GetInt("Bottom Feeder lvl4") + PlayerPrefs.GetInt("Bottom Feeder lvl5")).ToString();
		nb_bottom_feeder_l1.text = PlayerPrefs.GetInt("Bottom Feeder lvl1").ToString();
		nb_bottom_feeder_l2.text = PlayerPrefs.GetInt("Bottom Feeder lvl2").ToString();
		nb_bottom_feeder_l3.text = PlayerPrefs.GetInt("Bottom Feeder lvl3").ToString();
		nb_bottom_feeder_l4.text = PlayerPrefs.GetInt("Bottom Feeder lvl4").ToString();
		nb_bottom_feeder_l5.text = PlayerPrefs.GetInt("Bottom Feeder lvl5").ToString();
		forebar_bottom_feeder_part_height = PlayerPrefs.GetInt("Bottom Feeder Part") * 25;
		if (!(forebar_bottom_feeder_part_height <= 250f))
		{
			forebar_bottom_feeder_part_height = 250f;
		}
		forebar_bottom_feeder_part.sizeDelta = new Vector2(forebar_bottom_feeder_part_height, 50f);
		nb_part_bottom_feeder.text = PlayerPrefs.GetInt("Bottom Feeder Part") + " / 10";
		// Same steps again, using the "Short Change" keys.
		forebar_short_change_height = (PlayerPrefs.GetInt("Short Change lvl1") + PlayerPrefs.GetInt("Short Change lvl2") + PlayerPrefs.GetInt("Short Change lvl3") + PlayerPrefs.GetInt("Short Change lvl4") + PlayerPrefs.GetInt("Short Change lvl5")) * 4.5f;
		if (!(forebar_short_change_height <= 450f))
		{
			forebar_short_change_height = 450f;
		}
		forebar_short_change.sizeDelta = new Vector2(100f, forebar_short_change_height);
		nb_short_change_g.text = (PlayerPrefs.GetInt("Short Change lvl1") + PlayerPrefs.GetInt("Short Change lvl2") + PlayerPrefs.GetInt("Short Change lvl3") + PlayerPrefs.GetInt("Short Change lvl4") + PlayerPrefs.GetInt("Short Change lvl5")).ToString();
		nb_short_change_l1.text = PlayerPrefs.GetInt("Short Change lvl1").ToString();
		nb_short_change_l2.text = PlayerPrefs.GetInt("Short Change lvl2").ToString();
		nb_short_change_l3.text = PlayerPrefs.GetInt("Short Change lvl3").ToString();
		nb_short_change_l4.text = PlayerPrefs.GetInt("Short Change lvl4").ToString();
		nb_short_change_l5.text = PlayerPrefs.GetInt("Short Change lvl5").ToString();
		forebar_short_change_part_height = PlayerPrefs.GetInt("Short Change Part") * 25;
		if (!(forebar_short_change_part_height <= 250f))
		{
			forebar_short_change_part_height = 250f;
		}
		forebar_short_change_part.sizeDelta = new Vector2(forebar_short_change_part_height, 50f);
		nb_part_short_change.text = PlayerPrefs.GetInt("Short Change Part") + " / 10";
		// Last repetition, using the "Cold Caller" keys. Adding a cog kind needs its own fields
		// and another block like these.
		forebar_cold_caller_height = (PlayerPrefs.GetInt("Cold Caller lvl1") + PlayerPrefs.GetInt("Cold Caller lvl2") + PlayerPrefs.GetInt("Cold Caller lvl3") + PlayerPrefs.GetInt("Cold Caller lvl4") + PlayerPrefs.GetInt("Cold Caller lvl5")) * 4.5f;
		if (!(forebar_cold_caller_height <= 450f))
		{
			forebar_cold_caller_height = 450f;
		}
		forebar_cold_caller.sizeDelta = new Vector2(100f, forebar_cold_caller_height);
		nb_cold_caller_g.text = (PlayerPrefs.GetInt("Cold Caller lvl1") + PlayerPrefs.GetInt("Cold Caller lvl2") + PlayerPrefs.GetInt("Cold Caller lvl3") + PlayerPrefs.GetInt("Cold Caller lvl4") + PlayerPrefs.GetInt("Cold Caller lvl5")).ToString();
		nb_cold_caller_l1.text = PlayerPrefs.GetInt("Cold Caller lvl1").ToString();
		nb_cold_caller_l2.text = PlayerPrefs.GetInt("Cold Caller lvl2").ToString();
		nb_cold_caller_l3.text = PlayerPrefs.GetInt("Cold Caller lvl3").ToString();
		nb_cold_caller_l4.text = PlayerPrefs.GetInt("Cold Caller lvl4").ToString();
		nb_cold_caller_l5.text = PlayerPrefs.GetInt("Cold Caller lvl5").ToString();
		forebar_cold_caller_part_height = PlayerPrefs.GetInt("Cold Caller Part") * 25;
		if (!(forebar_cold_caller_part_height <= 250f))
		{
			forebar_cold_caller_part_height = 250f;
		}
		forebar_cold_caller_part.sizeDelta = new Vector2(forebar_cold_caller_part_height, 50f);
		nb_part_cold_caller.text = PlayerPrefs.GetInt("Cold Caller Part") + " / 10";
	}
}
