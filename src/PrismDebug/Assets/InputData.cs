/*
 * Reads a number from the attached input field each frame and writes it to one size of the prism
 * editor, which it finds by object name; Coordenate picks the size: Y for Altura, X for Largura, Z
 * for Comprimento.
 */
using UnityEngine;
using UnityEngine.UI;

public class InputData : MonoBehaviour
{
    public float Data;
    public string Coordenate;
    // Start is called before the first frame update
    void Start()
    {
        gameObject.GetComponent<InputField>().text = "3";
        Data = 3;
    }

    // Update is called once per frame
    void Update()
    {
        if(Coordenate == "Y")
        {
            GameObject.Find("PrismNuclia").GetComponent<prismeditor>().Altura = Data;
        }
        if(Coordenate == "X")
        {
            GameObject.Find("PrismNuclia").GetComponent<prismeditor>().Largura = Data;
        }
        if(Coordenate == "Z")
        {
            GameObject.Find("PrismNuclia").GetComponent<prismeditor>().Comprimento = Data;
        }
        // This parse runs after the writes above, so the editor receives the value read on the
        // previous frame; empty or non-numeric text makes float.Parse throw.
        Data = float.Parse(gameObject.GetComponent<InputField>().text);
    }
}
