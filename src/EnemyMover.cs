using UnityEngine;

public class EnemyMover : MonoBehaviour
{
    //enemy
    public GameObject enemy;
    //rigidbody for the enemy
    public Rigidbody rb;

    //increasing enemy  speed
    public static float throttle;
    //until the difficulty increases
    float Espeed = 4f;

    // Start is called before the first frame update
    void Start()
    {
        rb.GetComponent<Rigidbody>();
    }

    //this is the main function which takes the enemy object towards us
    void FixedUpdate()
    {
        Vector3 enemyMovement = new Vector3(0, -1, 0);
        // Velocity is overwritten every physics step: straight down at 4 plus the shared bonus, so
        // a throttle of 2 gives 6 units per second.
        rb.velocity = enemyMovement * (Espeed + throttle);
    }
    //destroy the object which gets in touch with destroyer gameobject
    private void OnTriggerEnter(Collider other)
    {
        if(other.CompareTag("Destroyer"))
        {
            Destroy(this.gameObject);
        }
    }
}
