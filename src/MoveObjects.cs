/*
 * Each physics step moves this object along its local forward axis at speed and destroys it below
 * y -6.
 */
using UnityEngine;

public class MoveObjects : MonoBehaviour
{
    public float speed = 2f;

    void FixedUpdate()
    {
        transform.Translate(Vector3.forward * speed * Time.deltaTime);
        if (transform.position.y < -6f)
        {
            Destroy(gameObject);
        }
    }
}
