/*
 * Colors the pause, game-over, final-score and high-score labels once at scene start, based on the
 * saved Level. Levels 1 and 2 get dark text; any other value gets white text with a light purple
 * game-over label.
 */
using UnityEngine;
using UnityEngine.UI;

public class CanvasControllerGame : MonoBehaviour {

    public Text pause ;
    public Text gameOver;
    public Text finalScore;
    public Text highScore;
    private int level;
    // Use this for initialization
    void Start () {

        level = PlayerPrefs.GetInt("Level");
        
        // An unset Level reads 0, so it falls into the light scheme.
        if(level ==1 || level == 2)
        {
            pause.color = new Color(0.035f, 0.035f, 0.035f);
            gameOver.color = new Color(0.21f, 0.21f, 0.21f);
            finalScore.color = new Color(0f, 0f, 0f);
            highScore.color = new Color(0.056f,0f,0f);

        }
        else
        {
            pause.color = new Color(1f, 1f, 1f);
            gameOver.color = new Color(0.54f, 0.45f, 1f);
            finalScore.color = new Color(1f, 1f, 1f);
            highScore.color = new Color(1f, 1f, 1f);
        }
	}
}
