using UnityEngine;

public class StartMenu :MonoBehaviour
{
    /// <summary>
    /// These references are set in the inspector but no method here uses them.
    /// </summary>
    public GameObject Canvas;
    public GameObject CanvasOption;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
