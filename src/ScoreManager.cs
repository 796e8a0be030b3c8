/*
 * Holds the shared score, zeroed on Awake; each frame shows five times it and copies the raw score
 * to FinalScore, HighScore and AdvertControl.
 */
using UnityEngine;
using UnityEngine.UI;
public class ScoreManager : MonoBehaviour {

    public static int score;
    Text text;

    void Awake () {
        text = GetComponent<Text> ();
        score = 0;
    }

    void Update () {
        text.text = (score*5).ToString();
        FinalScore.Fscore=score;
        HighScore.Cscore = score;

        AdvertControl.finalScoreToBeDisplayed = score;
    }
}
