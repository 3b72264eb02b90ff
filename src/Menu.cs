/*
 * Clicking this object's collider hides Canvas and shows CanvasOption, swapping which panel is
 * visible.
 */
using UnityEngine;

public class Menu :MonoBehaviour
{
    public GameObject Canvas;
    public GameObject CanvasOption;
    private void OnMouseDown()
    {
        Canvas.SetActive(false);
        CanvasOption.SetActive(true);
    }

}
