using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Paints the end-screen and pause-menu buttons and their labels once, when the scene starts, in a
/// palette chosen by the stored difficulty. Every Image and Text field below must be assigned in
/// the Inspector, because each branch writes to all of them.
/// </summary>
public class ColorController : MonoBehaviour
{
    // restart button
    public Image reButton;
    // level button
    public Image lvButton;
    //main menu button
    public Image mmButton;
    // continue button
    public Image coButton;

    // restart text
    public Text reText;
    // level text
    public Text lvText;
    //main menu text
    public Text mmText;
    // continue text
    public Text coText;

    //gameover text
    public Text gameOverText;


    //resume button
    public Image resPauseBu;
    //restart button
    public Image rstPauseBu;
    //level button
    public Image lvPauseBu;
    //main menu button
    public Image mmPauseBu;


    //resume text
    public Text resPText;
    //restart text
    public Text rstPText;
    //level
    public Text lvPText;
    //main menu
    public Text mmPText;

    /// <summary>
    /// 1 and 2 pick their own palettes; every other value gets the white one.
    /// </summary>
    int level;

    void Start()
    {
        // get the stored value for the chooseen level
        level = PlayerPrefs.GetInt("Level");
        // PlayerPrefs.GetInt returns 0 when "Level" was never saved, which falls through to the
        // white palette.
        assignColor();

    }

    /// <summary>
    /// All three branches touch the same sixteen elements and turn fillCenter off, so buttons
    /// always show only an outline; they differ only in colour. A button added to the screen needs
    /// a line in each branch, or it keeps its Inspector colour at some difficulties.
    /// </summary>
    void assignColor()
    {
        // boundaries for level notation
        if(level == 1)
        {
            //don't fill the centre of the button images
            reButton.fillCenter = false;
            lvButton.fillCenter = false;
            mmButton.fillCenter = false;
            coButton.fillCenter = false;
            //paint the buttons in green
            reButton.color = new Color(0f, 0.8f, 0f, 1f);
            // Level 1: green outlines, light blue labels.
            lvButton.color = new Color(0f, 0.8f, 0f, 1f);
            mmButton.color = new Color(0f, 0.8f, 0f, 1f);
            coButton.color = new Color(0f, 0.8f, 0f, 1f);
            //paint the texts of the buttons in blue
            reText.color = new Color(0.35f, 0.62f, 1f, 1f);
            lvText.color = new Color(0.35f, 0.62f, 1f, 1f);
            mmText.color = new Color(0.35f, 0.62f, 1f, 1f);
            coText.color = new Color(0.35f, 0.62f, 1f, 1f);


            //don't fill the centre of the pause button images
            resPauseBu.fillCenter = false;
            // Pause-menu lines mirror the end-screen lines above with identical values; edit both
            // groups together to keep the two menus alike.
            rstPauseBu.fillCenter = false;
            lvPauseBu.fillCenter = false;
            mmPauseBu.fillCenter = false;

            //paint the buttons in green
            resPauseBu.color = new Color(0f, 0.8f, 0f, 1f);
            rstPauseBu.color = new Color(0f, 0.8f, 0f, 1f);
            lvPauseBu.color = new Color(0f, 0.8f, 0f, 1f);
            mmPauseBu.color = new Color(0f, 0.8f, 0f, 1f);

            //paint the texts of the buttons in blue
            resPText.color = new Color(0.35f, 0.62f, 1f, 1f);
            rstPText.color = new Color(0.35f, 0.62f, 1f, 1f);
            lvPText.color = new Color(0.35f, 0.62f, 1f, 1f);
            mmPText.color = new Color(0.35f, 0.62f, 1f, 1f);

        }
        else if(level == 2)
        {
            //don't fill the centre of the button images
            reButton.fillCenter = false;
            lvButton.fillCenter = false;
            mmButton.fillCenter = false;
            coButton.fillCenter = false;

            //paint the buttons in light red
            reButton.color = new Color(1f, 0.45f, 0.45f, 1f);
            // Level 2: light red outlines, magenta labels.
            lvButton.color = new Color(1f, 0.45f, 0.45f, 1f);
            mmButton.color = new Color(1f, 0.45f, 0.45f, 1f);
            coButton.color = new Color(1f, 0.45f, 0.45f, 1f);

            //paint the texts of the buttons in magenta
            reText.color = new Color(1f, 0.35f, 1f, 1f);
            lvText.color = new Color(1f, 0.35f, 1f, 1f);
            mmText.color = new Color(1f, 0.35f, 1f, 1f);
            coText.color = new Color(1f, 0.35f, 1f, 1f);

            //don't fill the centre of the pause button images
            resPauseBu.fillCenter = false;
            rstPauseBu.fillCenter = false;
            lvPauseBu.fillCenter = false;
            mmPauseBu.fillCenter = false;

            //paint the buttons in light red
            resPauseBu.color = new Color(1f, 0.45f, 0.45f, 1f);
            rstPauseBu.color = new Color(1f, 0.45f, 0.45f, 1f);
            lvPauseBu.color = new Color(1f, 0.45f, 0.45f, 1f);
            mmPauseBu.color = new Color(1f, 0.45f, 0.45f, 1f);

            //paint the texts of the buttons in magenta
            resPText.color = new Color(1f, 0.35f, 1f, 1f);
            rstPText.color = new Color(1f, 0.35f, 1f, 1f);
            lvPText.color = new Color(1f, 0.35f, 1f, 1f);
            mmPText.color = new Color(1f, 0.35f, 1f, 1f);
        }
        else
        {
            //don't fill the centre of the button images
            reButton.fillCenter = false;
            lvButton.fillCenter = false;
            mmButton.fillCenter = false;
            coButton.fillCenter = false;
            //paint all the buttons in white
            reButton.color = new Color(1f, 1f, 1f, 1f);
            // Default: white outlines, pale cyan labels.
            lvButton.color = new Color(1f, 1f, 1f, 1f);
            mmButton.color = new Color(1f, 1f, 1f, 1f);
            coButton.color = new Color(1f, 1f, 1f, 1f);

            //paint all the texts in color of background
            reText.color = new Color(0.5f, 0.9f, 1f, 1f);
            lvText.color = new Color(0.5f, 0.9f, 1f, 1f);
            mmText.color = new Color(0.5f, 0.9f, 1f, 1f);
            coText.color = new Color(0.5f, 0.9f, 1f, 1f);

            //don't fill the centre of the pause button images
            resPauseBu.fillCenter = false;
            rstPauseBu.fillCenter = false;
            lvPauseBu.fillCenter = false;
            mmPauseBu.fillCenter = false;

            //paint all the buttons in white
            resPauseBu.color = new Color(1f, 1f, 1f, 1f);
            rstPauseBu.color = new Color(1f, 1f, 1f, 1f);
            lvPauseBu.color = new Color(1f, 1f, 1f, 1f);
            mmPauseBu.color = new Color(1f, 1f, 1f, 1f);

            //paint all the texts on these buttons in color of the background
            resPText.color = new Color(0.5f, 0.9f, 1f, 1f);
            rstPText.color = new Color(0.5f, 0.9f, 1f, 1f);
            lvPText.color = new Color(0.5f, 0.9f, 1f, 1f);
            mmPText.color = new Color(0.5f, 0.9f, 1f, 1f);
        }
    }

}
