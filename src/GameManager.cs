/*
 * Runs one play session: reads the chosen level (1 to 3) from PlayerPrefs, turns on the matching
 * backgrounds, buttons, player and starting bound, then starts three endless coroutines that spawn
 * boundaries, spawn enemies and raise the speed. All three share the multiplier x: SpeedIncrease
 * raises it, and both spawners divide their wait times by it, so spawning speeds up with the game.
 * Pausing works by switching Time.timeScale between 1 and 0 and swapping the objects tagged
 * "pausedObjects" and "unpausedObject". Scene changes fade out first and reset the time scale.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class GameManager : MonoBehaviour
{
	
	private float Wait;

	/// <summary>
	/// Speed multiplier, starting at 1 and growing by 0.024 per SpeedIncrease step; the spawn waits
	/// are divided by it.
	/// </summary>
	private double x = 1;

	private float rand;
	
	/// <summary>
	/// Holds the previous enemy roll, so a double spawn never happens on two ticks in a row.
	/// </summary>
	private float che;
	
	public float throttle;
	
	public Fading fade;

	private float fadeTime;

	public GameObject BackMain1;

	public GameObject BackMain2;

	public GameObject BackMain3;

	public GameObject BackPause1;

	public GameObject BackPause2;

	public GameObject BackPause3;

	public GameObject BackGameOver1;

	public GameObject BackGameOver2;

	public GameObject BackGameOver3;
	
	public GameObject PlayerBlack;
	
	public GameObject PlayerWhite;
	
	public GameObject PauseB1;
	
	public GameObject PauseB2;
	
	public GameObject PauseB3;
	
	public GameObject ScoreB1;
	
	public GameObject ScoreB2;
	
	public GameObject ScoreB3;
	


	GameObject[] unpausedObjects, pauseObjects;
	

	public GameObject StartingBoundBlack;
	
	public GameObject StartingBoundWhite;

	/// <summary>
	/// Level read in Awake; any value other than 1, 2 or 3 leaves every toggled object in its scene
	/// state.
	/// </summary>
	int lev;

	public GameObject NwHighScr;
	
	public GameObject PrefabContainer;
	
	public GameObject boundry_2;

	public GameObject boundry_3;

	public GameObject boundry_4;
	
	public GameObject boundryW_3;

	public GameObject boundryW_4;
	
	public GameObject Enemy;
	
	public GameObject EnemyWhite;
	
	private float rand2;
	
	private float rand3;
	
	private float rand4;
	
	private float EWait;
	
	
	public AudioSource snd;


	void Awake()
	{
		
		PlayerControl.isitpaused = false;
		
		lev = PlayerPrefs.GetInt ("Level");
		
		if(lev == 1)
		{
			BackMain1.SetActive (true);
			BackMain2.SetActive (false);
			BackMain3.SetActive (false);

			BackPause1.SetActive(true);
			BackPause2.SetActive(false);
			BackPause3.SetActive(false);

			BackGameOver1.SetActive(true);
			BackGameOver2.SetActive(false);
			BackGameOver3.SetActive(false);

			PauseB1.SetActive(true);
			PauseB2.SetActive(false);
			PauseB3.SetActive(false);

			ScoreB1.SetActive(true);
			ScoreB2.SetActive(false);
			ScoreB3.SetActive(false);

			PlayerBlack.SetActive(true);
			PlayerWhite.SetActive(false);

			StartingBoundBlack.SetActive(true);
			StartingBoundWhite.SetActive(false);
		}
		
		if(lev == 2)
		{
			BackMain1.SetActive (false);
			BackMain2.SetActive (true);
			BackMain3.SetActive (false);

			BackPause1.SetActive(false);
			BackPause2.SetActive(true);
			BackPause3.SetActive(false);

			BackGameOver1.SetActive(false);
			BackGameOver2.SetActive(true);
			BackGameOver3.SetActive(false);

			PauseB1.SetActive(false);
			PauseB2.SetActive(true);
			PauseB3.SetActive(false);

			ScoreB1.SetActive(false);
			ScoreB2.SetActive(true);
			ScoreB3.SetActive(false);

			PlayerBlack.SetActive(true);
			PlayerWhite.SetActive(false);

			StartingBoundBlack.SetActive(true);
			StartingBoundWhite.SetActive(false);
		}
		
		if(lev == 3)
		{
			BackMain1.SetActive (false);
			BackMain2.SetActive (false);
			BackMain3.SetActive (true);

			BackPause1.SetActive(false);
			BackPause2.SetActive(false);
			BackPause3.SetActive(true);

			BackGameOver1.SetActive(false);
			BackGameOver2.SetActive(false);
			BackGameOver3.SetActive(true);

			PauseB1.SetActive(false);
			PauseB2.SetActive(false);
			PauseB3.SetActive(true);

			ScoreB1.SetActive(false);
			ScoreB2.SetActive(false);
			ScoreB3.SetActive(true);

			PlayerBlack.SetActive(false);
			PlayerWhite.SetActive(true);

			StartingBoundBlack.SetActive(false);
			StartingBoundWhite.SetActive(true);
		}
		
		// Makes sure "Vib" exists, with a default of 0.
		if(!PlayerPrefs.HasKey("Vib"))
		{
			PlayerPrefs.SetInt ("Vib", 0);
		}

	}
	
	void Start()
	{
		MusicManagerScript.checker = 3;

		// Each coroutine runs synchronously up to its first wait, so SpeedIncrease has already
		// copied throttle into the movers before it is set to 0 below, and they keep that value
		// until its first interval ends.
		StartCoroutine(SpawnBoundry());

		StartCoroutine(SpawnEnemy ());
		
		StartCoroutine (SpeedIncrease());
		
		pauseObjects = GameObject.FindGameObjectsWithTag("pausedObjects");

		unpausedObjects = GameObject.FindGameObjectsWithTag("unpausedObject");
		
		hidePaused ();
		
		showScore ();
		
		throttle = 0;

		NwHighScr.SetActive(false);

		PrefabContainer.SetActive(false);
	}

	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// While running, Escape pauses only if this level's pause button is active; otherwise
			// it leaves for the level select. While paused, Escape unpauses.
			if(Time.timeScale == 1.0f)
			{
				if(lev == 1 && PauseB1.activeInHierarchy == true)
				{
					resumeGame();
				}
				else if(lev == 2 && PauseB2.activeInHierarchy == true)
				{
					resumeGame();
				}
				else if(lev == 3 && PauseB3.activeInHierarchy == true)
				{
					resumeGame();
				}
				else
				{
					changeLevel();
				}
			}
			
			else
			{
				resumeGame ();
			}
		}

		// This checks every frame, so the new-high-score objects stay shown once the flag is set.
		if(HighScore.NewHighScoreCh)
		{
			NwHighScr.SetActive(true);
			PrefabContainer.SetActive(true);
		}
	}

	public void restartGame()
	{
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
		// Time.timeScale is global and is not reset by loading a scene, so it is restored here to
		// undo a pause.
		Time.timeScale = 1.0f;											
	}

	
	/// <summary>
	/// Toggles the pause: timeScale 1 becomes 0 and shows the pause objects, and 0 becomes 1 and
	/// shows the score objects; any other scale is left alone.
	/// </summary>
	public void resumeGame()
	{
		if (Time.timeScale == 1.0f)
		{
			Time.timeScale = 0.0f;
			showPaused ();
			hideScore ();

			PlayerControl.isitpaused = true;
		}
		
		else if (Time.timeScale == 0.0f)
		{
			Time.timeScale = 1.0f;
			hidePaused ();
			showScore ();

			PlayerControl.isitpaused = false;
		}
	}

	
	public void changeLevel()
	{
		StartCoroutine(ChangeLevel());

		// WaitForSeconds in ChangeLevel uses scaled time, so the fade wait can only finish once
		// the scale is back to 1.
		Time.timeScale = 1.0f;
	}
	
	
	public void mainMenu()
	{	
		StartCoroutine (mainMen ());

		Time.timeScale = 1.0f;

	}

	/// <summary>
	/// Leaves Time.timeScale unchanged, so the fade wait in mainMen only elapses if time is already
	/// running.
	/// </summary>
	public void mainMenuGO()
	{	
		StartCoroutine (mainMen ());
	}
	
	
	IEnumerator ChangeLevel()
	{	
		// BeginFade returns the fade duration, and the scene loads only after that much scaled
		// time has passed.
		fadeTime = fade.BeginFade (1);
		yield return new WaitForSeconds(fadeTime);
		SceneManager.LoadScene("Levels");

		Time.timeScale = 1.0f;
	}

	IEnumerator mainMen()
	{	
		fadeTime = fade.BeginFade (1);
		yield return new WaitForSeconds(fadeTime);
		SceneManager.LoadScene("MainMenu_2");

		Time.timeScale = 1.0f;
	}

	public void showPaused ()
	{
		foreach (GameObject g in pauseObjects)
		{
			g.SetActive (true);
		}
	}
	
	
	public void hideScore ()
	{
		foreach(GameObject g in unpausedObjects)
		{
			g.SetActive(false);
		}
	}
	
	
	public void hidePaused ()
	{
		foreach (GameObject g in pauseObjects)
		{
			g.SetActive (false);
		}
	}
	
	
	public void showScore ()
	{
		foreach(GameObject g in unpausedObjects)
		{
			g.SetActive(true);
		}
	}


	/// <summary>
	/// Each step copies throttle to the movers, waits, then raises throttle by 0.1 and x by 0.024.
	/// The wait grows as x passes level-specific thresholds. Level 1 takes 42 one-second steps (x =
	/// 2.008) before switching to two-second waits. Level 2 takes 84 steps of 0.2 s (about 16.8 s)
	/// to pass 3. Level 3 takes 167 steps of 0.1 s (about 16.7 s) to pass 5. Since throttle rises
	/// after the copy, the movers always get the value from one step earlier.
	/// </summary>
	IEnumerator SpeedIncrease ()
	{
		if (lev == 1)
		{	
			while(true)
			{
				Mover.throttle = throttle;
				EnemyMover.throttle = throttle;
				
				if(x <= 2)
				{
					yield return new WaitForSeconds(1f);
				}
				else if(x <= 2.5 && x > 2)
				{
					yield return new WaitForSeconds(2f);
				}
				else if(x > 2.5)
				{
					yield return new WaitForSeconds(3f);
				}
				
				throttle += 0.1f;
				
				x = x + 0.024;

				SpeedDisplay.speed = x;
			}
		}
		
		if (lev == 2)
		{	
			while(true)
			{
				Mover.throttle = throttle;
				EnemyMover.throttle = throttle;
				
				if(x <= 3)
				{
					yield return new WaitForSeconds(0.2f);
				}
				else if(x <= 3.5 && x > 3)
				{
					yield return new WaitForSeconds(1f);
				}
				else if(x <= 4 && x > 3.5)
				{
					yield return new WaitForSeconds(1.5f);
				}
				else if(x <= 4.5 && x > 4)
				{
					yield return new WaitForSeconds(2f);
				}
				else if(x > 4.5)
				{
					yield return new WaitForSeconds(3f);
				}

				throttle += 0.1f;

				x = x + 0.024;

				SpeedDisplay.speed = x;
			}
		}
		
		if (lev == 3)
		{	
			while(true)
			{
				Mover.throttle = throttle;
				EnemyMover.throttle = throttle;
				
				if(x <= 5)
				{
					yield return new WaitForSeconds(0.1f);
				}
				else if(x <= 5.5 && x > 5)
				{
					yield return new WaitForSeconds(1f);
				}
				else if(x <= 6 && x > 5.5)
				{
					yield return new WaitForSeconds(2f);
				}
				else if(x > 6)
				{
					yield return new WaitForSeconds(3f);
				}

				throttle += 0.1f;

				x = x + 0.024;

				SpeedDisplay.speed = x;
			}
		}

	}

	IEnumerator SpawnBoundry ()
	{

		GameObject boundryTemp3, boundryTemp4;

		// Levels 1 and 2 use the black boundary prefabs; every other level uses the white ones.
		if(lev == 1 || lev == 2)
		{
			boundryTemp3 = boundry_3;
			boundryTemp4 = boundry_4;
		}
		
		else
		{
			boundryTemp3 = boundryW_3;
			boundryTemp4 = boundryW_4;
		}

		while(true)
		{
			// The integer overload of Random.Range excludes its maximum, so this gives 1 or 2 with
			// equal odds.
			rand = Random.Range(1, 3);
			GameObject boundry;

			if(rand == 1)
			{
				boundry = boundryTemp3;
				// The gap shrinks as speed grows: 0.55 s at x = 1, 0.275 s at x = 2.
				Wait = (float)(0.55/x);
			}
			else
			{
				boundry = boundryTemp4;
				Wait = (float)(0.65/x);
			}

			// Boundaries appear at the centre, at height 11.
			Vector3 spawnPosition = new Vector3 (0, 11, 0);
			Quaternion spawnRotation = Quaternion.identity;
			Instantiate(boundry, spawnPosition, spawnRotation);
			yield return new WaitForSeconds(Wait);
		}
	}

	IEnumerator SpawnEnemy ()
	{
		GameObject enemy;
		Vector3 EspawnPosition;

		if(lev == 1 || lev == 2)
		{
			enemy = Enemy;
		}
		
		else
		{
			enemy = EnemyWhite;
		}

		// Each level's loop never ends, so the loop after the level 2 block runs only when lev is
		// neither 1 nor 2.
		if(lev == 1)
		{
			while(true)
			{
				rand2 = Random.Range(0, 3);
				
				// Three lanes at height 12: 0 is the centre, 1 is x = 2.7 and 2 is x = -2.7.
				if(rand2 == 0)
				{
					EspawnPosition = new Vector3 (0, 12, 0);
				}
				
				else if(rand2 == 1)
				{
					EspawnPosition = new Vector3 (2.7f, 12, 0);
				}
				
				else
				{
					EspawnPosition = new Vector3 (-2.7f, 12, 0);
				}
				
				Quaternion EspawnRotation = Quaternion.identity;
				Instantiate(enemy, EspawnPosition, EspawnRotation);

				// At x = 1 enemies come every 3 s, and at x = 3 every 1 s.
				EWait = (float)(3/x);
				yield return new WaitForSeconds(EWait);
			}
		}
		
		if(lev == 2)
		{
			che = 1;

			while(true)
			{
				// Roll from 0 to 10; a 5 adds a second enemy, giving about a 1 in 11 chance per
				// tick.
				rand3 = Random.Range(0, 11);
				
				rand2 = Random.Range(0, 3);
				
				if(rand2 == 0)
				{
					EspawnPosition = new Vector3 (0, 12, 0);
				}
				
				else if(rand2 == 1)
				{
					EspawnPosition = new Vector3 (2.7f, 12, 0);
				}
				
				else
				{
					EspawnPosition = new Vector3 (-2.7f, 12, 0);
				}

				Quaternion EspawnRotation = Quaternion.identity;

				Instantiate(enemy, EspawnPosition, EspawnRotation);

				// The che check blocks a second double spawn straight after one; the starting che
				// of 1 never blocks the first.
				if(rand3 == 5 && che != rand3)
				{
					do
					{
						// Rerolls until the lane differs from the first enemy's, so the two never
						// overlap.
						rand4 = Random.Range(0, 3);
					}
					while(rand4 == rand2);

					if(rand4 == 0)
					{
						EspawnPosition = new Vector3 (0, 12, 0);
					}
					
					else if(rand4 == 1)
					{
						EspawnPosition = new Vector3 (2.7f, 12, 0);
					}

					else
					{
						EspawnPosition = new Vector3 (-2.7f, 12, 0);
					}

					Instantiate(enemy, EspawnPosition, EspawnRotation);
				}

				EWait = (float)(3/x);
				
				che = rand3;

				yield return new WaitForSeconds(EWait);
			}
		}
		
		che = 1;

		while(true)
		{
			rand2 = Random.Range(0, 3);
			
			// Roll from 0 to 7, so a double spawn here triggers on 3, about a 1 in 8 chance, which
			// is more often than in level 2.
			rand3 = Random.Range(0, 8);


			if(rand2 == 0)
			{
				EspawnPosition = new Vector3 (0, 12, 0);
			}
			
			
			else if(rand2 == 1)
			{
				EspawnPosition = new Vector3 (2.7f, 12, 0);
			}
			
			else
			{
				EspawnPosition = new Vector3 (-2.7f, 12, 0);
			}

			Quaternion EspawnRotation = Quaternion.identity;

			Instantiate(enemy, EspawnPosition, EspawnRotation);

			if(rand3 == 3 && che != rand3)
			{
				do
				{
					rand4 = Random.Range(0, 3);
				}
				while(rand4 == rand2);


				if(rand4 == 0)
				{
					EspawnPosition = new Vector3 (0, 12, 0);
				}
				
				else if(rand4 == 1)
				{
					EspawnPosition = new Vector3 (2.7f, 12, 0);
				}
				
				else
				{
					EspawnPosition = new Vector3 (-2.7f, 12, 0);
				}


				Instantiate(enemy, EspawnPosition, EspawnRotation);
			}

			EWait = (float)(3/x);
			
			che = rand3;

			yield return new WaitForSeconds(EWait);
		}
	}
	
	public void playDestroySound()
	{
		// Reads the saved effects volume, falling back to 1.0 if none is stored.
		snd.volume = PlayerPrefs.GetFloat("SFXVol", 1.0f);


		// Skipped while the clip is already playing, so rapid calls do not restart it.
		if(!snd.isPlaying)
			snd.Play();
	}
}
