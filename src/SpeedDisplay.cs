/*
 * Shows the shared static speed, zeroed on Awake, with two decimals every frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class SpeedDisplay : MonoBehaviour
{
    public static double speed;
    Text text;

    void Awake ()
	{
        text = GetComponent<Text> ();
        speed = 0d;
    }

    void Update ()
	{
        text.text = speed.ToString("F2");
    }
}
