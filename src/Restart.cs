using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Clicking this object's collider reverses Player's game-over state. It reactivates the player at
/// (0, -3, 0), hides the restart and back objects and the canvas, and moves both score texts back
/// to the row at y 4.5.
/// </summary>
public class Restart : MonoBehaviour
{
   public GameObject player;
   public GameObject back;
   public GameObject restart;
   public Text score;
   public Text scorename;
   private float textY = 4.5f;
   private float scorenameX = 0.8f;
   private float scoreX = 1.8f;
   public GameObject canvas;
    private void OnMouseDown()
    {
        player.SetActive(true);
        restart.SetActive(false);
        back.SetActive(false);
        player.transform.position = new Vector3(0f, -3f, 0f);
        score.transform.position = new Vector3(scoreX, textY, -5f);
        scorename.transform.position = new Vector3(scorenameX, textY, -5f);
        canvas.SetActive(false);
    }
}
