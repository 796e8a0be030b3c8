/*
 * Toggles Play Games sign-in from one button and labels it from the saved "Status" preference, not
 * from a live check. When signed in (1), a press signs out and saves 0; otherwise it asks
 * Social.localUser to authenticate and saves 1 and updates the label only on success, so a failed
 * attempt changes nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class SigninButton : MonoBehaviour {
    public Text buttonText;

    void Start()
    {
        if (PlayerPrefs.GetInt("Status") == 1)
        {
            buttonText.text="Signed In";
        }
        else
        {
            buttonText.text="Signed Out";
        }
    }
    public void buttonPress()
    {
        if (PlayerPrefs.GetInt("Status") == 1)
        {
            buttonText.text="Signed Out";
            GooglePlayGames.PlayGamesPlatform.Instance.SignOut();
            PlayerPrefs.SetInt("Status" , 0);
        }

        else 
        {
            Social.localUser.Authenticate((bool success) =>
     {
          if (success == true)
          {
            Debug.Log("You've successfully logged in");
            buttonText.text="Signed In";
            PlayerPrefs.SetInt("Status" , 1);
          }
          else
          {
            Debug.Log("Login failed for some reason");
          }
         
     });
        }
    }

    
}
