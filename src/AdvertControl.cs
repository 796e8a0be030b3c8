using UnityEngine.Advertisements;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class AdvertControl : MonoBehaviour {
    public static int finalScoreToBeDisplayed;

    public Text text;

    public Scoreee sc;

    public GameObject contiButton;

    public GameObject ADmanager;

    private int check;

    public GameObject chIm;

    bool enableTestMode = false;

    private string gameId = "YOUR_UNITY_ADS_GAME_ID";

    
    // Use this for initialization
    void Start () {
        
        // PlayerPrefs "vert" is the continue flag. 1 means the ad-continue offer is available, and
        // 0 means the next button press only restarts.
        Advertisement.Initialize(gameId, enableTestMode);
        check = 0;
        // On first run the flag defaults to 1, so the very first loss offers a continue.
        if (!PlayerPrefs.HasKey("vert"))
        {
            PlayerPrefs.SetInt("vert", 1);
        }
        contiButton.SetActive(false);
        chIm.SetActive(false);
        Debug.Log("'Start' has started to run" + " " + "Button Deactivated !!");
    }
	
	// Update is called once per frame
	void Update () {

        if (PlayerPrefs.GetInt("vert") == 1)
        {
            // Integer arithmetic multiplies before dividing, so a score of 7 shows 7*5/2 = 17.
            text.text = "Continue With " + (finalScoreToBeDisplayed * 5/2);

        }
        else
        {
            text.text = "Restart";
        }
        
	}

    // Checking if Ads is sucessfully loaded by UnityAds
    public void CheckIfAdIsReadyOrNot()
    {
        Debug.Log("Checking if AD is Ready or Not");
        contiButton.SetActive(true);

        // check is reset only in Start, so the ready test runs once per scene load even if this is
        // called every frame after the loss.
        if (check == 0)
        {
            

            if (PlayerPrefs.GetInt("vert") == 1)
            {

                Debug.Log("Continue button Available as PlayerPrefs was found to be 1");
                if (Advertisement.IsReady("rewardedVideo"))
                {
                    Debug.Log("Advert Ready");
                }
                else
                {
                    // If no ad is ready, the offer is withdrawn for this round and chIm is shown
                    // instead.
                    PlayerPrefs.SetInt("vert", 0);
                    Debug.Log("Continuation deactivated as AD is not ready..");

                    chIm.SetActive(true);


                }

            }
            else
            {
                Debug.Log("Continuation deactivated as ad was seen previously ...");
            }

            check++;


        }


        
    }

    public void AdButton()
    {

        if (PlayerPrefs.GetInt("vert") == 1)
        {
            ShowAd();
            contiButton.SetActive(false);
            // The offer is cleared here, so the continued run cannot offer a second ad; the continue
            // itself is granted in HandleShowResult once the ad has played to the end.
            PlayerPrefs.SetInt("vert", 0);
        }
        else
        {
            contiButton.SetActive(false);
            // Re-arming the flag makes the following loss offer a continue again.
            PlayerPrefs.SetInt("vert", 1);
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);

            Time.timeScale = 1;
        }

    }

    public void ShowAd() // function for showing the Ads
    {
       

		if (Advertisement.IsReady("rewardedVideo")) {
			ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show("rewardedVideo", options);

           

		}
    }

    /// <summary>
    /// Only an ad played to the end continues the run; a skipped or failed one leaves the game-over
    /// screen as it is.
    /// </summary>
    void HandleShowResult(ShowResult result) 
    { // function for handling the Result of Ads
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("Video completed. User rewarded "); 
            // LoadScene finishes at the end of the frame, so the lines below still run in this
            // scene.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);

            // timeScale is global and survives the reload, so a paused game must be resumed here.
            Time.timeScale = 1;
            // This stores half the score, e.g. 7/2 = 3, for the reloaded scene to read from
            // "adder".
            AddAfterADScore();
			break;
		case ShowResult.Skipped:
			Debug.LogWarning ("Video was skipped.");
			break;
		case ShowResult.Failed:
			Debug.LogError ("Video failed to show.");
			break;
		}
    }

    

    public void AddAfterADScore()
    {
        PlayerPrefs.SetInt("adder", finalScoreToBeDisplayed/2);
    }

    public void restartButton()
    {

        if (PlayerPrefs.GetInt("vert") == 1)
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
            Time.timeScale = 1;
            
            
        }
        else
        {
            contiButton.SetActive(false);
            PlayerPrefs.SetInt("vert", 1);
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);

            Time.timeScale = 1;
        }
        
    }

 
}
