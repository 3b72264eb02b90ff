using UnityEngine;
using UnityEngine.UI;

public class Sounds : MonoBehaviour
{
    public Slider slider;

    // Update is called once per frame
    void Update()
    {
        // Applied every frame, so slider moves take effect at once on global volume.
        AudioListener.volume = slider.value;
    }
}
