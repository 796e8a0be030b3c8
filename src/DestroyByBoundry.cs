using UnityEngine;

public class DestroyByBoundry : MonoBehaviour
{
    //detects if object enters the boundries and deletes iton entering
    void OnTriggerEnter(Collider other)
    {
        // Destroys any object entering this trigger, whatever its tag.
        Destroy(other.gameObject);
    }

}
