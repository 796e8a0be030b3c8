using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

/// <summary>
/// Main menu and Levels screen buttons. Each fades out and then loads its scene; the level buttons
/// first store the chosen level (1 to 3) as "Level" for the Game scene.
/// </summary>
public class MainMenuManager : MonoBehaviour
{
	public Fading fade;
	private float fadeTime;

	public void changeScene(string scene)
	{
		StartCoroutine(load(scene));
	}

	public void chooseLevel(int level)
	{
		PlayerPrefs.SetInt("Level", level);
		StartCoroutine(load("Game"));
	}

	IEnumerator load(string scene)
	{
		fadeTime = fade.BeginFade(1);
		yield return new WaitForSeconds(fadeTime);
		SceneManager.LoadScene(scene);
	}
}
