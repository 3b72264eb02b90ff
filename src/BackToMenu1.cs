/*
 * Clicking this object's collider shows Canvas and hides CanvasOption, undoing the panel swap that
 * Menu makes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BackToMenu1 :MonoBehaviour
{
    public GameObject Canvas;
    public GameObject CanvasOption;
    private void OnMouseDown()
    {
        Canvas.SetActive(true);
        CanvasOption.SetActive(false);
    }
}
