/*
 * Runs a four-page how-to-play screen. Button callbacks change the page index, Update sees the
 * change and calls conditioner to swap texts and buttons, and a coroutine moves a percentage label
 * by 25 per page. Page turns are gated by veri2, which an animation changes only when it ends.
 * Escape or the quit button fades out, then loads the main menu.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class HowToPlayManagerSc : MonoBehaviour {

	/// <summary>
	/// position is the page shown, 1 to 4; the backward and forward buttons are hidden at the ends,
	/// which keeps it in that range.
	/// </summary>
	int position,i;
	int percentage;
	/// <summary>
	/// veri holds the page conditioner last drew; veri2 counts finished animations and equals
	/// position only once the label has caught up.
	/// </summary>
	int veri,veri2;

	public Text subtitle,body,per;
	public GameObject BackwardButton,ForwardButton,MenuButton,Image;
	public Button MenuButtonB;
	public Fading fade;
    private float fadeTime;

	void Start () 
	{
		MenuButton.SetActive(false);
		Image.SetActive(false);
		veri = 0;
		veri2 = 0;
		position = 1;
		percentage = 0;
		StartCoroutine(IncreasePer());

	}

	// Update is called once per frame
	void Update ()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			StartCoroutine(back());
		}
		// Redrawing only on change keeps conditioner from rewriting the UI every frame; veri
		// starts at 0, so page 1 is drawn on the first frame.
		if(veri != position)
			conditioner();
		veri = position;
	}

	void conditioner ()
	{
		if(position == 1)
		{
			MenuButton.SetActive(true);
			MenuButtonB.transform.localPosition = new Vector3(-350,-1600,0) ;
			MenuButtonB.transform.localRotation = Quaternion.Euler(0,0,0);
			BackwardButton.SetActive(false);
			subtitle.text = "OBJECTIVE";
			body.text = "Your Ojective as the player here is to dodge incoming enemies as you surpass them.";
		}
		else if (position == 2)
		{
			Image.SetActive(false);
			MenuButton.SetActive(false);
			BackwardButton.SetActive(true);
			subtitle.text = "MOVEMENT";
			body.text = "The Player can be made to move using one of three settings.\n\n- Swipe\n- Touching a lane\n- Using the buttons\n\nBy Default Swipe is selected.";
		}
		else if (position == 3)
		{
			Image.SetActive(true);
			MenuButton.SetActive(false);
			// Forward is re-enabled here because page 4 hides it and the user can come back to
			// page 3 from there.
			ForwardButton.SetActive(true);
			subtitle.text = "Layout";
			body.text = string.Empty;
		}
		else if (position == 4)
		{
			Image.SetActive(false);
			MenuButton.SetActive(true);
			MenuButtonB.transform.localPosition = new Vector3(350,-1600,0) ;
			MenuButtonB.transform.localRotation = Quaternion.Euler(0,0,180);
			ForwardButton.SetActive(false);
			subtitle.text = "Difficulty";
			body.text = "The speed and number of incoming enemies increases gradually as you progress therby increasing difficulty.\n\nThe Level selected in the difficulty screen directly affects the toughness.";
		}
	}

	public void forwardbutton ()
	{
		// Example: after Start, veri2 becomes 1 when the label reaches 25%; only then does a press
		// move to page 2 and start the climb to 50%.
		if(veri2 == position)
		{
			position = position + 1;
			StartCoroutine(IncreasePer());
		}
	}

	public void backwardbutton ()
	{
		if(veri2 == position)
		{
			position = position - 1;
			StartCoroutine(DecreasePer());
		}
	}

	public void quitbutton ()
	{
		StartCoroutine(back());
	}

	IEnumerator back()
    {
        fadeTime = fade.BeginFade(1);
        yield return new WaitForSeconds(fadeTime);
		SceneManager.LoadScene("MainMenu_2");
    }


	IEnumerator IncreasePer()
	{	
		for(i = 0; i < 25; i++)
		{
			percentage = percentage + 1;
			per.text = percentage + "%";
			yield return new WaitForSeconds(0.01f);
		}
		veri2 = veri2 + 1;
	}
	IEnumerator DecreasePer()
	{	
		for(i = 0; i < 25; i++)
		{
			percentage = percentage - 1;
			per.text = percentage + "%";
			yield return new WaitForSeconds(0.01f);
		}
		veri2 = veri2 - 1;
	}
}
