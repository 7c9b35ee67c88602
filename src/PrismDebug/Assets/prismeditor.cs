/*
 * Animates a wireframe box toward three target sizes, Largura, Comprimento and Altura, which start
 * at 3 and are set by InputData. Update steps the drawn sizes L, C and H toward those targets,
 * copies face corners into the con and son transforms, and eases the zoom and line widths.
 * LateUpdate then rebuilds the two face outlines from L, C and H, flat or skewed when Isometric is
 * set, and centers the camera on the targets. Update therefore reads corners that the previous
 * frame's LateUpdate wrote.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class prismeditor : MonoBehaviour
{
    public float Largura;
    public float Comprimento;
    public float Altura;
    /// <summary>
    /// These are the drawn sizes, stepped each Update toward their targets. L moves toward
    /// Largura×5 and is used as a half-width, from −L to L. C moves toward Comprimento×5. H moves
    /// toward Altura×10, or Altura×12 in isometric mode.
    /// </summary>
    public float L;
    public float C;
    public float H;
    public LineRenderer Face1;
    public LineRenderer Face2;
    public Transform son1;
    public Transform son2;
    public Transform son3;
    public Transform son4;
    public Transform con1;
    public Transform con2;
    public Transform con3;
    public Transform con4;
    public LineRenderer Vertex1;
    public LineRenderer Vertex2;
    public LineRenderer Vertex3;
    public LineRenderer Vertex4;
    public Transform Background;
    public Transform Face2tra;
    public Camera camera;
    public float Distance;
    public List<Transform> targets;
    public Vector3 Offset;
    public AudioSource MoveSound;
    float t;
    public bool Isometric;
    /// <summary>
    /// These are set only in isometric mode: 5×Largura lifts the left-hand corners of both faces,
    /// and 5×Comprimento shifts every Face2 point to the right.
    /// </summary>
    public float perspectiveAmount;
    public float perspectiveAmount2;
    // Start is called before the first frame update
    void Start()
    {
        Altura = 3f;
        Largura = 3f;
        Comprimento = 3f;
    }
    /// <summary>
    /// An empty targets list returns before anything is drawn, which leaves both the camera
    /// position set in Update and the previous face points in place.
    /// </summary>
    void LateUpdate()
    {
        // stop calculating if there are no targets
        if (targets.Count == 0) return;

        Vector3 centerPoint = GetCenterPoint() + Offset;

        // Save camera position 
        camera.transform.position = centerPoint;

        if(Isometric == false)
        {
        // Each face outline has five points: 0 and 4 at (−L, 0), 1 at (L, 0), 2 at (L, H) and 3 at
        // (−L, H). Repeating point 0 as point 4 closes the rectangle, so both renderers need at
        // least five positions.
        Face2tra.localPosition = new Vector3(C, C - 4, 0);
         Face1.SetPosition(2,new Vector3(L, H, 0));
        Face1.SetPosition(3,new Vector3(-L, H, 0));
        Face1.SetPosition(1,new Vector3(L, 0, 0));
        Face1.SetPosition(0,new Vector3(-L, 0, 0));
        Face1.SetPosition(4,new Vector3(-L, 0, 0));
        Face2.SetPosition(2,new Vector3(L, H, 0));
        Face2.SetPosition(3,new Vector3(-L, H, 0));
        Face2.SetPosition(1,new Vector3(L, 0, 0));
        Face2.SetPosition(0,new Vector3(-L, 0, 0));
        Face2.SetPosition(4,new Vector3(-L, 0, 0));
        }
        else
        {
        // Example: Largura 3 and Comprimento 3 give 15 for both amounts, so the left corners rise
        // by 15 and Face2 moves 15 to the right.
        perspectiveAmount = 5 * Largura;
        perspectiveAmount2 = 5 * Comprimento;
        Face2tra.localPosition = new Vector3(C, C - 0, 0);
         Face1.SetPosition(2,new Vector3(L, H, 0));
        Face1.SetPosition(3,new Vector3(-L, H + perspectiveAmount, 0));
        Face1.SetPosition(1,new Vector3(L, 0, 0));
        Face1.SetPosition(0,new Vector3(-L, 0 + perspectiveAmount, 0));
        Face1.SetPosition(4,new Vector3(-L, 0 + perspectiveAmount, 0));
        Face2.SetPosition(2,new Vector3(L + perspectiveAmount2, H, 0));
        Face2.SetPosition(3,new Vector3(-L + perspectiveAmount2, H + perspectiveAmount, 0));
        Face2.SetPosition(1,new Vector3(L + perspectiveAmount2, 0, 0));
        Face2.SetPosition(0,new Vector3(-L + perspectiveAmount2, 0 + perspectiveAmount, 0));
        Face2.SetPosition(4,new Vector3(-L + perspectiveAmount2, 0 + perspectiveAmount, 0));
        }
    }

        

    
        /// <summary>
        /// Returns the center of the axis-aligned box that encloses every target; targets at
        /// (0,0,0) and (10,4,0) give (5,2,0). Seeding the box at target 0 with zero size keeps the
        /// origin out of it.
        /// </summary>
        Vector3 GetCenterPoint()
    {
        // If there is only one target return it's position.
        if (targets.Count == 1) return targets[0].position;

        var bounds = new Bounds(targets[0].position, Vector3.zero);

        // Loop through our list of targets
        for (int i = 0; i < targets.Count; i++)
        {
            // Encapsulate them into our bounds.
            bounds.Encapsulate(targets[i].position);
        }

        // Return the center of the bounds which will be our targets' center point.
        return bounds.center;
    }
    // Update is called once per frame
    void Update()
    {
        
        // Reloads the scene
        if(Input.GetKeyDown(KeyCode.R))
        {
            SceneManager.LoadScene(0);
        }
         
        
    
        // LateUpdate replaces this position whenever the targets list is not empty.
        camera.transform.position = Face1.transform.position;
        
     
// Each con and son pair takes the same corner index, one from each face, as its local position.
con1.localPosition = Face2.GetPosition(1);
        son1.localPosition = Face1.GetPosition(1);

        con2.localPosition = Face1.GetPosition(2);
        son2.localPosition = Face2.GetPosition(2);
        con3.localPosition = Face1.GetPosition(3);
        son3.localPosition = Face2.GetPosition(3);
        con4.localPosition = Face1.GetPosition(4);
        son4.localPosition = Face2.GetPosition(4);


        // The background grows with the zoom; an orthographicSize of 10 scales it to 50 by 50.
        Background.transform.localScale = new Vector3(5 * camera.orthographicSize,5 * camera.orthographicSize);
        //Steps the sizes of the faces towards their targets.
        if(Isometric == false)
        {
            // These are exact float checks. Starting from 0 with Largura 3, L goes to 5, 10 and
            // 15, then holds. If a gap is not a multiple of the step (5 for L and C, 2 for H), the
            // raise and lower checks both run in the same frame and cancel, so the value never
            // matches and the volume stays at 1.
            if(L == (Largura / 2) * 10 && C == ((Comprimento / 2) * 10) && H == Altura * 10)
            {
                MoveSound.volume = 0;
            }
            else
            {
                MoveSound.volume = 1;
            }
            if(L < (Largura / 2) * 10)
        {
            L = L + 5;
        }
        if(L > (Largura / 2) * 10)
        {
            L = L - 5;
        }
        if(C < ((Comprimento / 2) * 10))
        {
            C = C + 5;
        }
        if(C > ((Comprimento / 2) * 10))
        {
            C = C - 5;
        }
        if(H < Altura * 10)
        {
            H = H + 2;
        }
        if(H > Altura * 10)
        {
            H = H - 2;
        }
        }
        else
        {
            // Same stepping as above, except that H targets Altura×12.
            if(L == (Largura / 2) * 10 && C == ((Comprimento / 2) * 10) && H == Altura * 12)
            {
                MoveSound.volume = 0;
            }
            else
            {
                MoveSound.volume = 1;
            }
            if(L < (Largura / 2) * 10)
        {
            L = L + 5;
        }
        if(L > (Largura / 2) * 10)
        {
            L = L - 5;
        }
        if(C < ((Comprimento / 2) * 10))
        {
            C = C + 5;
        }
        if(C > ((Comprimento / 2) * 10))
        {
            C = C - 5;
        }
        if(H < Altura * 12)
        {
            H = H + 2;
        }
        if(H > Altura * 12)
        {
            H = H - 2;
        }
        }
        

        //Dynamically getting distance between the LineRenderer transforms
        Distance = Vector3.Distance(son1.transform.position,son3.transform.position);

        //Dynamically getting the orthographicSize of the camera in rapport to the distance.
        if(camera.orthographicSize < 5 + Vector3.Distance(son1.transform.position,son3.transform.position))
        {
            camera.orthographicSize = camera.orthographicSize + 2;
        }
        if(camera.orthographicSize > 5 + Vector3.Distance(son1.transform.position,son3.transform.position))
        {
            camera.orthographicSize = camera.orthographicSize - 2;
        }
        // Every line gets the width Distance/5 ÷ (orthographicSize/16) at both ends; Distance 20
        // gives 4 at size 16 and 2 at size 32.
        Face1.startWidth = Distance / 5 / (camera.orthographicSize / 16);
        Face1.endWidth = Distance / 5 / (camera.orthographicSize / 16);
        Face2.startWidth = Distance / 5 / (camera.orthographicSize / 16);
        Face2.endWidth = Distance / 5 / (camera.orthographicSize / 16);
        Vertex1.startWidth = Distance / 5 / (camera.orthographicSize / 16);
        Vertex1.endWidth = Distance / 5 / (camera.orthographicSize / 16);
        Vertex2.startWidth = Distance / 5 / (camera.orthographicSize / 16);
        Vertex2.endWidth = Distance / 5 / (camera.orthographicSize / 16);
        Vertex3.startWidth = Distance / 5 / (camera.orthographicSize / 16);
        Vertex3.endWidth = Distance / 5 / (camera.orthographicSize / 16);
        Vertex4.startWidth = Distance / 5 / (camera.orthographicSize / 16);
        Vertex4.endWidth = Distance / 5 / (camera.orthographicSize / 16);
        

    }
}
