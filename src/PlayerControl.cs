/*
 * Moves the player vehicle between three lanes and ends the run when it touches an enemy. Start
 * reads the saved control mode from the "Input" preference and shows the control holder that mode
 * needs. Update handles mouse swipes only in mode 1 while the static isitpaused flag is false, and
 * the lane buttons act only in mode 2. A trigger hit on an "Enemy" shows the tagged game-over
 * objects, calls the GameManager and ad controller, and hides the vehicle 0.2 seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayerControl : MonoBehaviour
{
    public Rigidbody rb;
    public float speed;

    /// <summary>
    /// Filled once in Start; FindGameObjectsWithTag returns only active objects, so these must be
    /// active when the scene loads, and they are cached before gameIsNotOver hides them.
    /// </summary>
    GameObject[] gameOverObjects;
    public GameObject playervehical;
    float posx;
    public int input;
    public GameObject ControlHolder2, ControlHolder3;

    public static bool isitpaused;
    public GameManager gm;

    public AdvertControl AC;

    Vector2 fstPressPos;
    Vector2 sndPressPos;
    Vector3 crtSwipe;

    void Start()
    {
        input=PlayerPrefs.GetInt("Input");
        rb.GetComponent<Rigidbody>();
        gameOverObjects=GameObject.FindGameObjectsWithTag("gameOver");
        gameIsNotOver();
       playervehical.SetActive(true);

        // Mode 1 hides both holders, 2 shows ControlHolder2, 3 shows ControlHolder3; any other
        // value leaves both as set in the scene.
        if(input==1)
        {ControlHolder2.SetActive(false);
        ControlHolder3.SetActive(false);}
        else if(input==2)
        {ControlHolder2.SetActive(true);
        ControlHolder3.SetActive(false);}

        if(input==3)
        {ControlHolder2.SetActive(false);
        ControlHolder3.SetActive(true);}

		// Vibration counts as off (0) when never saved; OnTriggerEnter vibrates only when it
		// equals 1.
		if(!PlayerPrefs.HasKey("Vib"))
		{
			PlayerPrefs.SetInt("Vib",0);
		}

		
    }

    void Update()
    {
        
            if(input==1 && isitpaused==false)
            {
        MSwipe();
            }
    }

    void FixedUpdate()
    {
         // Keeps x within -3.2 to 3.2, which holds all three lanes at -2.7, 0 and 2.7, and forces
         // y to -5 and z to 0 whatever forces act on the body.
         rb.position=new Vector3(Mathf.Clamp(rb.position.x, -3.2f, 3.2f), Mathf.Clamp(rb.position.y, -5.0f, -5.0f), 0.0f);
    }
    

    void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Enemy"))
		{
			if(PlayerPrefs.GetInt("Vib")==1)
			{
				Handheld.Vibrate();
				Debug.Log("Vibrating on collision ..");		
			}
		    gameIsOver();
            gm.hidePaused();
            gm.hideScore();
            gm.playDestroySound();
            StartCoroutine(hideVehicle());
            AC.CheckIfAdIsReadyOrNot();
		}
    }

    IEnumerator hideVehicle()
	{
		yield return new WaitForSeconds(0.2f);
		playervehical.SetActive(false);
	}

    public void gameIsOver()
    {
        foreach(GameObject go in gameOverObjects)
        {
            go.SetActive(true);
        }
    }

     public void gameIsNotOver()
    {
        foreach(GameObject go in gameOverObjects)
        {
            go.SetActive(false);
        }
        
    }

	public void Swipe()
	{
		if (Input.touches.Length > 0)
		{
		    Touch t = Input.GetTouch(0);
		    if(t.phase == TouchPhase.Began)
		    {
		        fstPressPos = new Vector2(t.position.x, t.position.y);
		    }
		    if(t.phase == TouchPhase.Ended)
		    {
		        sndPressPos = new Vector2(t.position.x, t.position.y);
		        crtSwipe = new Vector3(sndPressPos.x - fstPressPos.x, sndPressPos.y - fstPressPos.y);

		        crtSwipe.Normalize();

		        // The swipe vector is normalized, so |x| < 0.5 means |y| > 0.866 and vice versa:
		        // at most one of the four checks matches, and a 45-degree swipe (x and y near
		        // 0.707) matches none.
		        if(crtSwipe.y > 0 && crtSwipe.x > -0.5f && crtSwipe.x < 0.5f)   //VerticalUpSwipe
		        {
		            Debug.Log("up swipe");
		        }
		        if(crtSwipe.y < 0 && crtSwipe.x > -0.5f && crtSwipe.x < 0.5f)   //VerticalDownSwipe
		        {
		            Debug.Log("down swipe");
		        }
		        if(crtSwipe.x < 0 && crtSwipe.y > -0.5f && crtSwipe.y < 0.5f)   //HorizontalLeftSwipe
		        {
		            Debug.Log("left swipe");
                    Vector3 Movement = new Vector3(-1.0f, 0.0f, 0.0f);
		            rb.AddForce (Movement*speed);
		        }
		        if(crtSwipe.x > 0 && crtSwipe.y > -0.5f && crtSwipe.y < 0.5f)   //HorizontalRightSwipe
		        {
		            Debug.Log("right swipe");
		            Vector3 Movement = new Vector3(1.0f, 0.0f, 0.0f);
		            rb.AddForce (Movement*speed);
		        }
		    }
		}
	}

public void MSwipe()
{
           if(Input.GetMouseButtonDown(0))
            {
		        fstPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                
		       
		    }
		   
           
           
           // A press and release in the same spot gives a zero vector, which Normalize leaves at
           // zero, so no direction check passes.
           if(Input.GetMouseButtonUp(0))
		    {
		        sndPressPos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
                

                
		        crtSwipe = new Vector3(sndPressPos.x - fstPressPos.x, sndPressPos.y - fstPressPos.y);

		        crtSwipe.Normalize();

		        if(crtSwipe.y > 0 && crtSwipe.x > -0.5f && crtSwipe.x < 0.5f)   //VerticalUpSwipe
		        {
		            Debug.Log("up swipe");
		        }
		        if(crtSwipe.y < 0 && crtSwipe.x > -0.5f && crtSwipe.x < 0.5f)   //VerticalDownSwipe
		        {
		            Debug.Log("down swipe");

		        }
		        if(crtSwipe.x < 0 && crtSwipe.y > -0.5f && crtSwipe.y < 0.5f)   //HorizontalLeftSwipe
		        {
                     posx=rb.transform.position.x;
                    
                    

                    // One lane step of 2.7 to the left, allowed only from the center or right
                    // lane: x 0 goes to -2.7, x 2.7 goes to 0, and x -2.7 fails the test and
                    // stays.
                    if(posx>=-1.0f)
                    {
                        posx=posx-2.7f;
                        transform.position = new Vector3(posx, -5.0f , 0.0f);
                        rb.MovePosition(transform.position);
                    }
		        }
		        if(crtSwipe.x > 0 && crtSwipe.y > -0.5f && crtSwipe.y < 0.5f)   //HorizontalRightSwipe
		        {
                    posx=rb.transform.position.x;

                     // Mirror of the left step: 0 goes to 2.7, -2.7 goes to 0, and 2.7 stays.
                     if(posx <= 1.0f)
                     {
                         posx=posx+2.7f;
                     transform.position= new Vector3(posx, -5.0f , 0.0f);
                     rb.MovePosition(transform.position);
                     }
		        }
		    }
    
}

	public void MovemenLeft()
	{
		// The lane buttons work only in mode 2 and jump straight to a fixed lane instead of
		// stepping from the current x.
		if(input==2)
		{
		    transform.position = new Vector3(-2.7f, -5.0f , 0.0f);
			rb.MovePosition(transform.position);


		}
		
	}

	public void MovemenCenter()
	{
		if(input==2)
		{
			transform.position = new Vector3(0.0f, -5.0f , 0.0f);
        rb.MovePosition(transform.position);
		}
		
	}

	public void MovemenRight()
	{
		if(input==2)
		{
			transform.position = new Vector3(2.7f, -5.0f , 0.0f);
		        rb.MovePosition(transform.position);
		}
		
	}
	public void MovementExtLeft()
    {
             // Same lane step as the left swipe, but it sets only transform.position and makes no
             // rb.MovePosition call.
             posx=rb.transform.position.x;
                    
                    

                    if(posx>=-1.0f)
                    {
                        posx=posx-2.7f;
                        transform.position = new Vector3(posx, -5.0f , 0.0f);
                    }
    }

    public void MovementExtRight()
    {
             posx=rb.transform.position.x;

                     if(posx <= 1.0f)
                     {
                         posx=posx+2.7f;
                     transform.position= new Vector3(posx, -5.0f , 0.0f);
                     }
    }

    
    }
