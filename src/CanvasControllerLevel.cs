/*
 * Animates the difficulty label and three level labels on the main menu with four endless
 * coroutines, each owning its own color fields and loop counters. Each cycle first lowers some
 * color channels in a loop that never yields, so the drop completes within one frame and only its
 * end color shows. It then raises them back in 100 yielded steps, so the text flashes to a tint
 * and eases back to white, over and over.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
// A script for color management of text with "Beta" and Various levels on the main-menu

public class CanvasControllerLevel : MonoBehaviour {
    public Text Difflvl;
    public Text Lvl1;
    public Text Lvl2;
    public Text Lvl3;
    

    private float red;
    private float green;
    private float blue;


    private float r1;
    private float g1;
    private float b1;

    private float r2;
    private float g2;
    private float b2;

    private float r3;
    private float g3;
    private float b3;


    private int i;
    private int j;

    private int k;
    private int l;

    private int m;
    private int n;

    private int o;
    private int p;


    




    // Use this for initialization
    void Start () {

        red = 1;
        green = 1;
        blue = 1;

        r1 = 1;
        g1 = 1;
        b1 = 1;

        r2 = 1;
        g2 = 1;
        b2 = 1;

        r3 = 1;
        g3 = 1;
        b3 = 1;

        StartCoroutine(ChangeColor());
        StartCoroutine(BLevel1());
        StartCoroutine(BLevel2());
        StartCoroutine(BLevel3());



    }
	
	// Update is called once per frame
	void Update () {
        
        
        

    }


    IEnumerator ChangeColor()
    {
        
        


                while (true)
                {
                   

                    // With no yield here, green and blue go from 1 to about 0 in one frame,
                    // turning Difflvl red at once.
                    for (i = 0; i < 100; i += 1)
                    {
                            Difflvl.color = new Color(red, green, blue);
                            green -= 0.01f;
                            blue -= 0.01f;

                    }
                    for (j = 0; j < 100; j += 1)
                    {
                            Difflvl.color = new Color(red, green, blue);
                            green += 0.01f;
                            blue += 0.01f;
                            // WaitForSeconds(0) still pauses until a later frame, so the return to
                            // white takes at least 100 frames.
                            yield return new WaitForSeconds(0);
                    }
                  


            
        }

        


        
    }

    IEnumerator BLevel1()
    {
        while (true)
        {
            
            // Red drops to 0.5 and blue to 0.75 in one frame, giving a pale green that then fades
            // back to white over 100 waits of 0.01 s.
            for (k = 0; k < 100; k += 1)
            {
                    //lvl1
                    Lvl1.color = new Color(r1, g1, b1);
                    r1 -= 0.005f;
                    b1 -= 0.0025f;

            }

            for (l = 0; l < 100; l += 1)
            {
                    Lvl1.color = new Color(r1, g1, b1);
                    r1 += 0.005f;
                    b1 += 0.0025f;
                    yield return new WaitForSeconds(0.01f);
            }
        }
    }

    IEnumerator BLevel2()
    {
        while (true)
        {
            
            for (m = 0; m < 100; m+= 1)
            {
                //lvl2
                Lvl2.color = new Color(r2, g2, b2);
                // Only blue changes, going from 1 to about 0, so Lvl2 turns yellow before easing
                // back.
                b2  -= 0.01f;

            }

            for (n = 0; n < 100; n+= 1)
            {
                Lvl2.color = new Color(r2, g2, b2);
                
                b2 += 0.01f;
                yield return new WaitForSeconds(0.005f);
            }
        }
    }

    IEnumerator BLevel3()
    {
        while (true)
        {

            for (o = 0; o < 100; o += 1)
            {
                Lvl3.color = new Color(r3, g3, b3);
                r3 -= 0.01f;
                b3 -= 0.01f;

            }

            for (p = 0; p < 100; p += 1)
            {
                Lvl3.color = new Color(r3, g3, b3);
                r3 += 0.01f;
                b3 += 0.01f;
                // A 0.001 s wait is usually shorter than a frame, so this fade runs at roughly one
                // step per frame.
                yield return new WaitForSeconds(0.001f);
            }
        }
    }

}
