/*
 * Scrolls this road piece down at speed units per second; once it falls below y -8 it spawns a
 * copy near y 9.38 and destroys itself.
 */
using UnityEngine;

public class MoveAndSpawnRoad : MonoBehaviour
{
    public GameObject road;
    public float speed = 1.5f;
    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.down * speed * Time.deltaTime);

        if (transform.position.y < -8f)
        {
            Instantiate(road, new Vector3(0.026f, 9.38f, 0f), Quaternion.identity);
            Destroy(gameObject);
        }
    }
}
