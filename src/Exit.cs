/*
 * Clicking this object's collider asks the running application to quit.
 */
using UnityEngine;

public class Exit : MonoBehaviour
{
    private void OnMouseDown()
    {
        Application.Quit();
    }
}
