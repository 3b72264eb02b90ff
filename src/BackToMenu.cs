/*
 * Clicking this object's collider loads the scene named Start, replacing the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackToMenu :MonoBehaviour
{
    private void OnMouseDown()
    {
        SceneManager.LoadScene("Start");
    }
}
