/*
 * Keeps an on/off toggle under the "sampleshow" preference and shows it on a text label, green
 * with ON or white with OFF. Start picks the state, and the button handler flips it, updating the
 * field, the label and the saved value together.
 */
using UnityEngine;
using UnityEngine.UI;
public class SampleShowcaseController : MonoBehaviour
{
public Text text;
    bool check;

    void Start()
    {
        // A missing key counts as on and is written as 1; once the key exists, only the value 1
        // reads as on and any other value as off.
        if (!PlayerPrefs.HasKey("sampleshow"))
        {
            Debug.Log("Key was non existent.. Created it . ");
        check=true;
        PlayerPrefs.SetInt("sampleshow",1);
        }

        else
        {
        Debug.Log("Key Exists");

        
            if(PlayerPrefs.GetInt("sampleshow")==1)
        check=true;
        else
        check=false;
        }
       
        
        
		
        if(check==true)
        {
            text.color = new Color (0.0f , 1.0f , 0.0f , 1.0f);
            Debug.Log("SamShow set to true ie green");
            text.text="Sample Showcase : ON";
            PlayerPrefs.SetInt("sampleshow", 1);
            
        }

        else
        {
             text.color = new Color (1.0f, 1.0f , 1.0f , 1.0f);
             Debug.Log("SamShow set to false ie white");
            text.text="Sample Showcase : OFF";
        }
        
        
     

		
	}
    void Update()
    {

    }

    /// <summary>
    /// Each press inverts check and writes 0 or 1 to match, so the next Start restores the same
    /// state.
    /// </summary>
    public void SamShowButtonPress()
    {
        if(check==true)
        {
            check=false;
            Debug.Log("Button pressed switched to false");    
        text.color = new Color (1.0f, 1.0f , 1.0f , 1.0f);
            text.text="Sample Showcase : OFF";
            PlayerPrefs.SetInt("sampleshow", 0);
        }

        else
        {
            check=true;
            Debug.Log("Button pressed switched to true");
        text.color = new Color (0.0f , 1.0f , 0.0f , 1.0f);
            text.text="Sample Showcase : ON";
         PlayerPrefs.SetInt("sampleshow", 1);                     
        }
        
        }
}
