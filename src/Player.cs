/*
 * Moves the player sideways from the Horizontal axis and shows a score rising five points per
 * second; on touching a Car-tagged collider it hides the player and reveals restart, menu and
 * result objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
    public float speed = 3f;
    public GameObject restart;
    public GameObject mainmenu;
    public GameObject scoreres;
    public GameObject playerr;
    public GameObject scoretext;
    public Score score1;
    public Text textScore;
    private float textScoreX = 0.8f;
    public bool isAlive;

    private void Start()
    {
        // Score is a plain class, not a component, so it is built with new.
        score1 = new Score();
        score1.score = 0f;
    }

    void Update()
    {
        float horizontalMovement = Input.GetAxisRaw("Horizontal");
        Vector3 movement = new Vector3(horizontalMovement, 0f, 0f);
        // Normalizing turns any nonzero raw axis value into a unit step, giving 3 units per second
        // at the default speed.
        transform.Translate(movement.normalized * Time.deltaTime * speed);

      
        isAlive = true;

        if (isAlive)
        {
            // Getscore both advances and returns the score, so it only grows while this Update
            // runs.
            textScore.text = score1.Getscore().ToString();
        }
    }
    private void OnCollisionStay(Collision collision)
    {
        if (collision.gameObject.CompareTag("Car"))
        {
            isAlive = false;
            // Zeroing here means the count starts again from 0 when Restart reactivates the
            // player.
            score1.score = 0f;
            playerr.SetActive(false);
            restart.SetActive(true);
            mainmenu.SetActive(true);
            scoreres.SetActive(true);
            textScore.transform.position = new Vector3(textScoreX, 3f, -5f);
            scoretext.transform.position = new Vector3(0f, 3f, -5f);
        }
    }
}
