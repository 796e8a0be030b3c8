/*
 * Briefly highlights the on-screen control buttons as a tutorial hint. Start calls butControl
 * once, which reads the saved input scheme and the sampleshow flag, then starts one fade coroutine
 * for either the two-button or the three-button layout. Any other combination leaves the images
 * untouched.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ButtonTutShow : MonoBehaviour {

    public Image button_2C;
    public Image button_2L;
    public Image button_2R;
    public Image button_3L;
    public Image button_3R;


    private int i;
    private float val;
    // Use this for initialization
    void Start ()
    {

        butControl();
    }

    void butControl()
    {
        // With either key unset, GetInt returns 0 and no hint runs.
        if (PlayerPrefs.GetInt("Input") == 2 && PlayerPrefs.GetInt("sampleshow")==1)
        {
            StartCoroutine(Showforfive2());
        }
        else if (PlayerPrefs.GetInt("Input") == 3 && PlayerPrefs.GetInt("sampleshow") == 1)
        {
            StartCoroutine(Showforfive3());
        }
    }

    IEnumerator Showforfive2() {
        val = 0.8f;
        // There are 82 steps of 0.08 s each, about 6.6 s. Alpha falls from 0.8 by 0.01 per step,
        // so the last color set has alpha 0.8 - 81 × 0.01 = -0.01.
        for (i = 81;i>=0;i-=1)
        {
            button_2C.color = new Color(0f, 1f, 0f, val);
            button_2L.color = new Color(0f, 1f, 0f, val);
            button_2R.color = new Color(0f, 1f, 0f, val);

            yield return new WaitForSeconds(0.08f);
            val -= 0.01f;
        }
        
    }

    IEnumerator Showforfive3()
    {
        val = 0.8f;
        for (i = 81; i >= 0; i -= 1)
        {
            button_3L.color = new Color(0f, 1f, 0f, val);
            button_3R.color = new Color(0f, 1f, 0f, val);

            yield return new WaitForSeconds(0.08f);
            val -= 0.01f;
        }
    }
}
