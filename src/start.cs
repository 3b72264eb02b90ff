/*
 * Clicking this object's collider loads the scene named main.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class start :MonoBehaviour
{
    private void OnMouseDown()
    {
        SceneManager.LoadScene("main");
    }
}
