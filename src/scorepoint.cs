/*
 * Counts in seconds, capped at 3, how long the left mouse button stays held. Releasing it pauses
 * the count without resetting it.
 */
using UnityEngine;

public class scorepoint :MonoBehaviour
{
    bool touched = false;
    float timer = 0;
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            touched = true;
        }
        else if (Input.GetMouseButtonUp(0))
        {
            touched = false;
        }
        else if (touched == true)
        {
            // Frames where the button is pressed or released add no time, because those branches
            // come first.
            timer += Time.deltaTime;
            if(timer > 3)
            {
                timer = 3f;
            }
        }
    }
}
