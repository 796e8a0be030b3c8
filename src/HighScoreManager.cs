/*
 * Shows the saved high score tables of all three levels with their player names, and leads back to
 * the main menu. Start reads each level's JSON file into the h fields once and copies names found
 * under PlayerPrefs keys HS_11 to HS_33 onto the n labels. Update writes the h values to the s
 * labels every frame. Escape or BackButtonFunc starts a fade coroutine that loads the menu scene
 * once the fade ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HighScoreManager : MonoBehaviour
{
	/// <summary>
	/// The first digit is the level and the second the rank, matching the s and n labels. They stay
	/// zero for a level with no saved file.
	/// </summary>
	int h11, h12, h13, h21, h22, h23, h31, h32, h33;
	public Text s11, s12, s13, s21, s22, s23, s31, s32, s33, n11, n12, n13, n21, n22, n23, n31, n32, n33;
	public Fading fade;
	private float fadeTime;

	void awake ()
	{
		s11 = GetComponent<Text> ();			
		s12 = GetComponent<Text> ();			
		s13 = GetComponent<Text> ();			
		s21 = GetComponent<Text> ();			
		s22 = GetComponent<Text> ();			
		s23 = GetComponent<Text> ();			
		s31 = GetComponent<Text> ();			
		s32 = GetComponent<Text> ();			
		s33 = GetComponent<Text> ();			
		n11 = GetComponent<Text> ();			
		n12 = GetComponent<Text> ();			
		n13 = GetComponent<Text> ();			
		n21 = GetComponent<Text> ();			
		n22 = GetComponent<Text> ();			
		n23 = GetComponent<Text> ();			
		n31 = GetComponent<Text> ();			
		n32 = GetComponent<Text> ();			
		n33 = GetComponent<Text> ();			
	}

	void Start ()
	{
		LoadScores ();
		LoadNames ();
	}

	void Update ()
	{
		s11.text = h11.ToString();			
		s12.text = h12.ToString();			
		s13.text = h13.ToString();			
		s21.text = h21.ToString();			
		s22.text = h22.ToString();			
		s23.text = h23.ToString();			
		s31.text = h31.ToString();			
		s32.text = h32.ToString();			
		s33.text = h33.ToString();
		if (Input.GetKeyDown (KeyCode.Escape)) {
			StartCoroutine (back ());
		}
	}

	public void BackButtonFunc ()
	{
		StartCoroutine (back ());
	}

	/// <summary>
	/// Each level loads on its own, so a missing file for one level leaves the others unaffected.
	/// </summary>
	public void LoadScores ()
	{
		LoadLv1 ();
		LoadLv2 ();
		LoadLv3 ();
	}

	public void LoadLv1 ()
	{
		// Reads the same file and field layout that HighScore writes for level 1.
		if (File.Exists (Application.persistentDataPath + "/Lv1.banana")) {
			PlayerLv1 data = JsonUtility.FromJson<PlayerLv1> (File.ReadAllText (Application.persistentDataPath + "/Lv1.banana"));
			h11 = data.HSL11;
			h12 = data.HSL12;
			h13 = data.HSL13;
		}
	}

	public void LoadLv2 ()
	{
		if (File.Exists (Application.persistentDataPath + "/Lv2.banana")) {
			PlayerLv2 data = JsonUtility.FromJson<PlayerLv2> (File.ReadAllText (Application.persistentDataPath + "/Lv2.banana"));
			h21 = data.HSL21;
			h22 = data.HSL22;
			h23 = data.HSL23;
		}
	}

	public void LoadLv3 ()
	{
		if (File.Exists (Application.persistentDataPath + "/Lv3.banana")) {
			PlayerLv3 data = JsonUtility.FromJson<PlayerLv3> (File.ReadAllText (Application.persistentDataPath + "/Lv3.banana"));
			h31 = data.HSL31;
			h32 = data.HSL32;
			h33 = data.HSL33;
		}
	}

	/// <summary>
	/// Waits for the duration BeginFade(1) returns, so the scene switch happens after the fade
	/// finishes.
	/// </summary>
	IEnumerator back ()
	{
		fadeTime = fade.BeginFade (1);
		yield return new WaitForSeconds (fadeTime);
		SceneManager.LoadScene ("MainMenu_2");
	}

	/// <summary>
	/// A missing key leaves that label with the text it already shows.
	/// </summary>
	void LoadNames ()
	{
		if (PlayerPrefs.HasKey ("HS_11")) {
			n11.text = PlayerPrefs.GetString ("HS_11");
		}
		if (PlayerPrefs.HasKey ("HS_12")) {
			n12.text = PlayerPrefs.GetString ("HS_12");
		}
		if (PlayerPrefs.HasKey ("HS_13")) {
			n13.text = PlayerPrefs.GetString ("HS_13");
		}
		if (PlayerPrefs.HasKey ("HS_21")) {
			n21.text = PlayerPrefs.GetString ("HS_21");
		}
		if (PlayerPrefs.HasKey ("HS_22")) {
			n22.text = PlayerPrefs.GetString ("HS_22");
		}
		if (PlayerPrefs.HasKey ("HS_23")) {
			n23.text = PlayerPrefs.GetString ("HS_23");
		}
		if (PlayerPrefs.HasKey ("HS_31")) {
			n31.text = PlayerPrefs.GetString ("HS_31");
		}
		if (PlayerPrefs.HasKey ("HS_32")) {
			n32.text = PlayerPrefs.GetString ("HS_32");
		}
		if (PlayerPrefs.HasKey ("HS_33")) {
			n33.text = PlayerPrefs.GetString ("HS_33");
		}
	}
}
