using UnityEngine;
using UnityEngine.UI;

public class FaceTog : MonoBehaviour
{
    public GameObject Face1;
    public GameObject Face2;
    public GameObject Face3;
    public GameObject Face4;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This mirrors this object's Toggle every frame. A Toggle must be on this object, or
        // reading isOn throws a NullReferenceException.
        if(gameObject.GetComponent<Toggle>().isOn == true)
        {
            Face1.SetActive(true);
            Face2.SetActive(true);
            Face3.SetActive(true);
            Face4.SetActive(true);
        }
        else
        {
            Face1.SetActive(false);
            Face2.SetActive(false);
            Face3.SetActive(false);
            Face4.SetActive(false);
        }
        
    }
}
