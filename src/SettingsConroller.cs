/*
 * Runs the settings screen: a vibration toggle, music and effects volume sliders, and a
 * control-mode picker, all stored in PlayerPrefs. Start loads each saved value into the UI, and
 * Update then shows the mode held in pos. Stepping pos to mode 2 or 3 plays a 2.5-second overlay
 * that blinks that mode's control images. Escape and the quit button fade out and load the main
 * menu scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Events;

public class SettingsConroller : MonoBehaviour
{
    public Fading fade;
    float fadeTime;
    int pos;

    public GameObject  ButtonLeft, ButtonRight;
    
    
    
    public Text tuxt;
    
    public float input;
    
    public Slider musicSlider;

    public Slider sfxSlider;

    public Image BlackImg;
    public GameObject BlackImgGO;

    public GameObject  FButtonCont2, FButtonCont3;
    
    public GameObject Info;

    public Image MovCenter, MovLeft, MovRight, ButLeft, ButRight;

    bool VibratePh;
    public Text VibText;

    int i;
    int j;
    float val;

	void Start()
	{
		// A missing "Vib" key is saved as 0 and treated like 0; any value other than 0 shows as
		// enabled.
		if(!PlayerPrefs.HasKey("Vib"))
		{
			PlayerPrefs.SetInt("Vib", 0);
			VibratePh=false;
			Debug.Log("Vib off color white ");
			VibText.color=new Color (1.0f ,1.0f , 1.0f ,1.0f);
                VibText.text="Vibrations Disabled";	
		}
		else if(PlayerPrefs.GetInt("Vib")==0)
		{
			VibratePh=false;
			Debug.Log("Vib off color white ");
			VibText.color=new Color (1.0f ,1.0f , 1.0f ,1.0f);
                VibText.text="Vibrations Disabled";
		}
		else
		{
			VibratePh=true;
			Debug.Log("Vib on color yellow ");
			VibText.color=new Color (1.0f ,1.0f , 0.0f ,1.0f);
                VibText.text="Vibrations Enabled";
		}
        BlackImgGO.SetActive(false);
        FButtonCont2.SetActive(false);
        FButtonCont3.SetActive(false);
        Info.SetActive(false);

        // Unset volumes show as 1.0 on the slider but are not saved until the slider changes.
        if(!PlayerPrefs.HasKey("MusicVol"))
        {
            musicSlider.value=1.0f;
        }

        else 
        {
            musicSlider.value=PlayerPrefs.GetFloat("MusicVol");
        }


        if(!PlayerPrefs.HasKey("SFXVol"))
        {
            sfxSlider.value=1.0f;
        }

        else 
        {
            sfxSlider.value=PlayerPrefs.GetFloat("SFXVol");
        }

        pos=PlayerPrefs.GetInt("Input", 3);
        
         // Listeners are added after the sliders are loaded, so setting their values above does
         // not fire them and write back to PlayerPrefs.
         musicSlider.onValueChanged.AddListener(delegate{ValueChangeCheck1();});
         sfxSlider.onValueChanged.AddListener(delegate{ValueChangeCheck2();});
        
	}

    public void ValueChangeCheck1()
    {
        PlayerPrefs.SetFloat("MusicVol" , musicSlider.value);
        
    }

     public void ValueChangeCheck2()
    {
        PlayerPrefs.SetFloat("SFXVol" , sfxSlider.value);
        
    }

    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            StartCoroutine(back());
            
        }

        // Writes "Input" every frame from pos, which starts at mode 3 while "Input" is unset. Any pos
        // other than 1 or 2 is shown and saved as mode 3.
        if(pos==1)
        {
            tuxt.text="Swipe";
            ButtonLeft.SetActive(false);
            PlayerPrefs.SetInt("Input",1);
        }
        else if(pos==2)
        {
            tuxt.text="Lane Touch";
            ButtonLeft.SetActive(true);
            ButtonRight.SetActive(true);
            PlayerPrefs.SetInt("Input",2);
        }  
        else 
        {
            tuxt.text="On-Screen Buttons";
            ButtonRight.SetActive(false);
            PlayerPrefs.SetInt("Input",3);
        }
       
    }
    
    public void forwardbutton()
    {
        // pos rises only while it is at most 3, so it can reach 4; pressing forward from 3 plays
        // no overlay, and Update keeps showing mode 3.
        if(pos<=3)
        {
            pos=pos+1;
        }
        if(pos==2) StartCoroutine(BackgroundKickIn2());
        else if(pos==3) StartCoroutine(BackgroundKickIn3());
    }

    public void backwardbutton()
    {
        // Likewise pos can fall to 0; stepping down to 1 plays no overlay, since only modes 2 and
        // 3 have one.
        if(pos>=1)
        {
            pos=pos-1;
        }
        if(pos==2) StartCoroutine(BackgroundKickIn2());
        else if(pos==3) StartCoroutine(BackgroundKickIn3());
    }

    public void vibrate()
    {
        // Turning vibration on vibrates once right away; turning it off does not.
        if(VibratePh==false)
		{	VibratePh=true;
			Handheld.Vibrate();
			PlayerPrefs.SetInt("Vib", 1);
			Debug.Log("Vib on color yellow ");
			VibText.color=new Color (1.0f ,1.0f , 0.0f ,1.0f);
                VibText.text="Vibrations Enabled";	
		}
		else
		{
			VibratePh=false;
			PlayerPrefs.SetInt("Vib", 0);
			Debug.Log("Vib off color white ");
			VibText.color=new Color (1.0f ,1.0f , 1.0f ,1.0f);
                VibText.text="Vibrations Disabled";
		}
    }

    public void quitbutton()
    {
        StartCoroutine(back());
    }

    IEnumerator back()
    {
         // BeginFade's return value is used as the wait time, so the scene loads only after the
         // fade has run.
         fadeTime = fade.BeginFade(1);
        yield return new WaitForSeconds(fadeTime);
        SceneManager.LoadScene("MainMenu_2");
                
    }

    IEnumerator BackgroundKickIn2()
    {
        BlackImgGO.SetActive(true);
        // The overlay is set to near-opaque black (alpha 0.96) for 2.5 seconds, then cleared to
        // alpha 0 and deactivated.
        BlackImg.color=new Color (0.0f ,0.0f , 0.0f , 0.96f);
        Info.SetActive(true);
        FButtonCont2.SetActive(true);
        // Blink2 is not awaited: four cycles of ten 0.04-second steps take 1.6 seconds, so it ends
        // before the 2.5-second wait does.
        StartCoroutine(Blink2());
        
        yield return new WaitForSeconds(2.5f); 
        
        FButtonCont2.SetActive(false);
        Info.SetActive(false);
        BlackImg.color=new Color (0.0f ,0.0f , 0.0f , 0f);
        BlackImgGO.SetActive(false);


    }

    IEnumerator BackgroundKickIn3()
    {
        BlackImgGO.SetActive(true);
        BlackImg.color=new Color (0.0f ,0.0f , 0.0f , 0.96f);
        Info.SetActive(true);
        FButtonCont3.SetActive(true);
        StartCoroutine(Blink3());
       
        yield return new WaitForSeconds(2.5f); 
 
        FButtonCont3.SetActive(false);
        Info.SetActive(false);
        BlackImg.color=new Color (0.0f ,0.0f , 0.0f , 0f);
        BlackImgGO.SetActive(false);


    }

    IEnumerator Blink2()
    {
        // i, j and val are fields, not locals, and Blink3 uses the same three.
        for(i=1 ; i<= 4 ; i++)
        {
            val=0.0f;
            for(j=0 ; j<10 ; j++)
            {
                MovCenter.color=new Color (1.0f ,1.0f , 1.0f , val);
                MovLeft.color=new Color (1.0f ,1.0f , 1.0f , val);
                MovRight.color=new Color (1.0f ,1.0f , 1.0f , val);
                
                // Alpha is set before each increase, so each cycle ramps from 0.0 to 0.9 and the
                // images stay at about 0.9 after the last step.
                val=val+0.1f;
                yield return new WaitForSeconds(0.04f); 
            }
            
        }
    }

    IEnumerator Blink3()
    {
        for(i=1 ; i<= 4 ; i++)
        {
            val=0.0f;
            for(j=0 ; j<10 ; j++)
            {
                ButLeft.color=new Color (1.0f ,1.0f , 1.0f , val);
                ButRight.color=new Color (1.0f ,1.0f , 1.0f , val);
                
                val=val+0.1f;
                yield return new WaitForSeconds(0.04f); 
            }
            
        }
    }
}
