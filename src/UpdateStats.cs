/*
 * Shows lifetime totals and single-run records saved in PlayerPrefs whenever the stats panel is
 * enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpdateStats : MonoBehaviour {
	public Text tgames;
	public Text sumd;
	public Text tcoins;
	public Text trims;
	public Text thits;
	public Text tfflips;
	public Text tbflips;
	public Text distance;
	public Text coins;
	public Text backflips;
	public Text frontflips;
	public Text hits;
	public Text air;
	public Text altitude;

	/// <summary>
	/// Reads on every activation, so the panel reflects values saved since it was last shown; a key
	/// never saved reads as 0.
	/// </summary>
	void OnEnable () {
		tgames.text = PlayerPrefs.GetInt("tgames").ToString();
		sumd.text = PlayerPrefs.GetInt("sumd").ToString()+"m";
		tcoins.text = PlayerPrefs.GetInt("tcoins").ToString();
		trims.text = PlayerPrefs.GetInt("trims").ToString();
		thits.text = PlayerPrefs.GetInt("thits").ToString();
		tbflips.text = PlayerPrefs.GetInt("tbflips").ToString();
		tfflips.text = PlayerPrefs.GetInt("tfflips").ToString();
		distance.text = PlayerPrefs.GetInt("rlongest").ToString()+"m";
		coins.text = PlayerPrefs.GetInt("rcoins").ToString();
		backflips.text = PlayerPrefs.GetInt("rback").ToString();
		frontflips.text = PlayerPrefs.GetInt("rfront").ToString();
		hits.text = PlayerPrefs.GetInt("rhits").ToString();
		// Air time and altitude are floats printed with default formatting, unlike the two-decimal
		// truncation on the end panel.
		air.text = PlayerPrefs.GetFloat("rair")+"s";
		altitude.text = PlayerPrefs.GetFloat("ralt")+"m";

	}

}
