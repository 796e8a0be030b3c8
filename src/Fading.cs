using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Full-screen fade on this object's Image. The alpha moves towards opaque (direction 1) or clear
/// (-1) over scaled time; each scene starts opaque and fades in.
/// </summary>
public class Fading : MonoBehaviour
{
    //seconds a whole fade takes
    public float fadeDuration = 0.8f;

    Image image;
    float alpha = 1.0f;
    int fadeDir = -1;

    void Awake()
    {
        image = GetComponent<Image>();
    }

    void Update()
    {
        alpha = Mathf.Clamp(alpha + fadeDir * Time.deltaTime / fadeDuration, 0.0f, 1.0f);
        image.color = new Color(0.0f, 0.0f, 0.0f, alpha);
    }

    /// <summary>
    /// Sets the direction and returns how long the fade takes, so a caller can wait it out.
    /// </summary>
    public float BeginFade(int direction)
    {
        fadeDir = direction;
        return fadeDuration;
    }
}
