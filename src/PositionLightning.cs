/*
 * At Start, converts the high-score text's position through the camera to world space and moves
 * the blue lights 4.5 units below it, keeping their own x and z.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class PositionLightning : MonoBehaviour
{
    
    public GameObject bluelights;
    
    public RectTransform highScoreText;
    
    public Camera c;


    void Start()
    {
        Vector3 vctr=highScoreText.transform.position;
        Vector3 Pos=c.ScreenToWorldPoint(vctr);

        Pos=new Vector3(bluelights.transform.position.x, Pos.y - 4.5f , bluelights.transform.position.z);
        

        bluelights.transform.position=Pos;


    }

    
}
