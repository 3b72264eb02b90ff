using UnityEngine;
using UnityEngine.UI;

public class Restart : MonoBehaviour
{
   public GameObject player;
   public GameObject back;
   public GameObject restart;
   public Text score;
   public Text scorename;
   private float num = 4.5f;
   private float num2 = 0.8f;
   private float num3 = 1.8f;
   public GameObject canvas;
    private void OnMouseDown()
    {
        player.SetActive(true);
        restart.SetActive(false);
        back.SetActive(false);
        // Puts the player back at its start position; the score keeps counting from wherever it
        // is.
        player.transform.position = new Vector3(0f, -3f, 0f);
        // Moves the score text and label back to their in-game spots at y 4.5.
        score.transform.position = new Vector3(num3, num, -5f);
        scorename.transform.position = new Vector3(num2, num, -5f);
        canvas.SetActive(false);
    }
}
