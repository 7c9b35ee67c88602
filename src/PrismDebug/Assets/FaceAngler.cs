using UnityEngine;
using UnityEngine.U2D;
/// <summary>
/// Spline indices run 0 leftup, 1 leftdown, 2 rightdown, 3 rightup, and are rewritten every frame.
/// </summary>
public class FaceAngler : MonoBehaviour
{
    public SpriteShapeController Shape;
    public Transform leftdown,leftup,rightdown,rightup;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        Shape.spline.SetPosition(1,leftdown.position);
        Shape.spline.SetPosition(0,leftup.position);
        Shape.spline.SetPosition(2,rightdown.position);
        Shape.spline.SetPosition(3,rightup.position);
    }
}
