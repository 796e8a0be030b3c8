/*
 * Keeps a three-entry high score table for each level in a JSON file under Unity's persistent data
 * folder, and shows the top entry on the attached Text. Start and every Update reload the table
 * for the level stored in PlayerPrefs "Level". When the static Cscore, times five, beats the third
 * entry, Sorter inserts it, shifts lower entries down, asks the InputFieldManager to save a name
 * for that rank, and writes the file back.
 */
using UnityEngine;
using System.IO;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class HighScore : MonoBehaviour
{
	public int Highscore1;
	public int Highscore2;
	public int Highscore3;
	public static int Cscore;
	private Text text;
	public int HS1;
	public int HS2;
	public int HS3;
	public int temp;
	public int temp2;
	private int level;
	private int sorted;
	/// <summary>
	/// Cleared on Awake and set only when a score takes first place.
	/// </summary>
	public static bool NewHighScoreCh;

	public InputFieldManager IFMSc;

	void Awake ()
	{
		text = GetComponent <Text> (); 
		sorted = 0;
		NewHighScoreCh = false;
	}

	void Start ()
	{
		// Any stored level other than 1 or 2, including a missing key read as 0, uses the level 3
		// file.
		level = PlayerPrefs.GetInt ("Level");
		if (level == 1) {
			LoadLv1 ();
		} else if (level == 2) {
			LoadLv2 ();
		} else {
			LoadLv3 ();
		}
	}

	void Update ()
	{
		// Scores are stored as the raw score times five, so Cscore 20 enters the table as 100. The
		// sorted flag lets Sorter run at most once per scene load.
		if (Highscore3 < Cscore * 5 && sorted == 0) {
			Sorter ();
		}
		if (level == 1) {
			LoadLv1 ();
		} else if (level == 2) {
			LoadLv2 ();
		} else {
			LoadLv3 ();
		}
		// The table was just reloaded, so this shows the first place as saved on disk.
		text.text = "High Score : " + HS1;
	}

	/// <summary>
	/// Compares against the Highscore fields and shifts through the HS fields, which hold the same
	/// values after a load. Example: with a table of 300, 200, 100 and Cscore 50, the score is 250.
	/// It misses first but is at least 200, so it becomes second, 200 moves to third and 100 is
	/// dropped. A score equal to the first entry takes first place.
	/// </summary>
	public void Sorter ()
	{
		if (Highscore1 <= Cscore * 5) {
			temp = HS1;
			HS1 = Cscore * 5;
			Highscore1 = HS1;
			temp2 = HS2;
			HS2 = temp;
			Highscore2 = HS2;
			HS3 = temp2;
			Highscore3 = HS3;
			NewHighScoreCh = true;
			nameAdder (1);
		} else if ((Cscore * 5 < Highscore1 && Cscore * 5 >= Highscore2)) {
			temp = HS2;
			HS2 = Cscore * 5;
			Highscore2 = HS2;
			HS3 = temp;
			Highscore3 = HS3;
			nameAdder (2);
		} else if ((Cscore * 5 < Highscore2 && Cscore * 5 > Highscore3)) {
			HS3 = Cscore * 5;			
			Highscore3 = HS3;
			nameAdder (3);
		}
		if (level == 1) {
			SaveLv1 ();
		} else if (level == 2) {
			SaveLv2 ();
		} else {
			SaveLv3 ();
		}
		sorted = 1;
	}

	/// <summary>
	/// Stores the rank under "whereNameSave" before calling NameSave, and any value other than 1 or
	/// 2 is stored as 3.
	/// </summary>
	void nameAdder (int a)
	{
		if (a == 1) {
			PlayerPrefs.SetInt ("whereNameSave", 1);
			IFMSc.NameSave ();
		} else if (a == 2) {
			PlayerPrefs.SetInt ("whereNameSave", 2);
			IFMSc.NameSave ();
		} else {
			PlayerPrefs.SetInt ("whereNameSave", 3);
			IFMSc.NameSave ();
		}
	}

	public void SaveLv1 ()
	{
		PlayerLv1 data = new PlayerLv1 ();
		data.HSL11 = HS1;
		data.HSL12 = HS2;
		data.HSL13 = HS3;
		// Rewrites the whole file with the current three entries.
		File.WriteAllText (Application.persistentDataPath + "/Lv1.banana", JsonUtility.ToJson (data));
	}

	public void SaveLv2 ()
	{
		PlayerLv2 data = new PlayerLv2 ();
		data.HSL21 = HS1;
		data.HSL22 = HS2;
		data.HSL23 = HS3;
		File.WriteAllText (Application.persistentDataPath + "/Lv2.banana", JsonUtility.ToJson (data));
	}

	public void SaveLv3 ()
	{
		PlayerLv3 data = new PlayerLv3 ();
		data.HSL31 = HS1;
		data.HSL32 = HS2;
		data.HSL33 = HS3;
		File.WriteAllText (Application.persistentDataPath + "/Lv3.banana", JsonUtility.ToJson (data));
	}

	public void LoadLv1 ()
	{
		// Without a file the fields keep their current values, which start at zero.
		if (File.Exists (Application.persistentDataPath + "/Lv1.banana")) {
			PlayerLv1 data = JsonUtility.FromJson<PlayerLv1> (File.ReadAllText (Application.persistentDataPath + "/Lv1.banana"));
			HS1 = data.HSL11;
			Highscore1 = HS1;
			HS2 = data.HSL12;
			Highscore2 = HS2;
			HS3 = data.HSL13;
			Highscore3 = HS3;
		}
	}

	public void LoadLv2 ()
	{
		if (File.Exists (Application.persistentDataPath + "/Lv2.banana")) {
			PlayerLv2 data = JsonUtility.FromJson<PlayerLv2> (File.ReadAllText (Application.persistentDataPath + "/Lv2.banana"));
			HS1 = data.HSL21;
			Highscore1 = HS1;
			HS2 = data.HSL22;
			Highscore2 = HS2;
			HS3 = data.HSL23;
			Highscore3 = HS3;
		}
	}

	public void LoadLv3 ()
	{
		if (File.Exists (Application.persistentDataPath + "/Lv3.banana")) {
			PlayerLv3 data = JsonUtility.FromJson<PlayerLv3> (File.ReadAllText (Application.persistentDataPath + "/Lv3.banana"));
			HS1 = data.HSL31;
			Highscore1 = HS1;
			HS2 = data.HSL32;
			Highscore2 = HS2;
			HS3 = data.HSL33;
			Highscore3 = HS3;
		}
	}
}

[System.Serializable]
class PlayerLv1
{
	public int HSL11;
	public int HSL12;
	public int HSL13;
}

[System.Serializable]
class PlayerLv2
{
	public int HSL21;
	public int HSL22;
	public int HSL23;
}

[System.Serializable]
class PlayerLv3
{
	public int HSL31;
	public int HSL32;
	public int HSL33;
}
