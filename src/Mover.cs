using UnityEngine;

public class Mover : MonoBehaviour
{
    //rigidbody for the lane mark
    public Rigidbody rb;

    //increasing road speed, set beside EnemyMover's
    public static float throttle;
    //the same base speed as the enemies, so road and enemies move together
    float speed = 4f;

    //takes the lane mark down the road
    void FixedUpdate()
    {
        Vector3 movement = new Vector3(0, -1, 0);
        rb.velocity = movement * (speed + throttle);
    }
}
