/*
 * While this object stays in contact with a Car-tagged collider, each physics step moves scorere
 * to (1, 3, 0) and score to (-0.5, 3, 0); Update is empty.
 */
using UnityEngine;

public class Glide : MonoBehaviour
{
    public GameObject scorere;
    public GameObject score;
    private float scoreX = -0.5f;
    void Update()
    {

    }

    private void OnCollisionStay(Collision collision)
    {
        if (collision.gameObject.CompareTag("Car"))
        {
            scorere.transform.position = new Vector3(1f, 3f, 0f);
            score.transform.position = new Vector3(scoreX, 3f, 0f); 
        }
    }
}
