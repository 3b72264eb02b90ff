/*
 * Each frame, a fresh press of the Escape key loads the Start scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Escape :MonoBehaviour
{
    void Update()
    {
        if (Input.GetKeyDown("escape"))
        {
            SceneManager.LoadScene("Start");
        }
    }
}
