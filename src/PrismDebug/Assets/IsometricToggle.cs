using UnityEngine;
using UnityEngine.UI;

public class IsometricToggle : MonoBehaviour
{
    public prismeditor prism;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This copies the Toggle state into prism.Isometric every frame, which switches
        // prismeditor between its flat and isometric layouts.
        if(gameObject.GetComponent<Toggle>().isOn == true)
        {
            prism.Isometric = true;
        }
        else
        {
            prism.Isometric = false;
        }
            }
}
