/*
 * Moves the renderer's main texture offset with elapsed time, by ScrollX and ScrollY units per
 * second.
 */
using UnityEngine;

public class TextureScroll : MonoBehaviour
{
    public float ScrollX = 0.5f;
    public float ScrollY = 0.5f;
    // Update is called once per frame
    void Update()
    {
        float OffsetX = Time.time * ScrollX;
        float OffsetY = Time.time * ScrollY;
        GetComponent<Renderer>().material.mainTextureOffset = new Vector3(OffsetX,OffsetY);
    }
}
