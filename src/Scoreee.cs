/*
 * Adds 2 to the shared score whenever an Enemy leaves this trigger; Start adds any positive saved
 * "adder" bonus once, then clears it to 0.
 */
using UnityEngine;

public class Scoreee : MonoBehaviour
{
    int scoreValue = 2;
    void OnTriggerExit(Collider other)
	{
		if(other.CompareTag("Enemy"))
		{
			ScoreManager.score+= scoreValue;
		}
	}

	void Start()
	{
	if (PlayerPrefs.GetInt ("adder") > 0) {
				ScoreManager.score += PlayerPrefs.GetInt ("adder");
		}

		PlayerPrefs.SetInt ("adder", 0);
	
	} 
}
