/*
 * Under a root named Prisma, a right-arrow press plays the sweep sound, spawns Clone2 with no
 * parent and starts a push; the move flag blocks further presses until the push ends.
 */
using UnityEngine;

public class PrismCloning : MonoBehaviour
{
    public Transform Face1;
    public Transform Face2;
    public GameObject Clone2;
    public prismeditor PrismData;
    public AudioSource SweepSound;
    public float i;
    public bool move;
    public Rigidbody2D Body;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(transform.root.name == "Prisma")
        {
if (Input.GetKeyDown(KeyCode.RightArrow) && move == false)
        {
            SweepSound.Stop();
            SweepSound.Play();
            Instantiate(Clone2, null, true);
            move = true;
        }
        if(move == true)
        {
            // One force is applied along the object's left each frame while i is below half of L;
            // with L 15, i runs from 0 to 7, giving eight pushes, and then i resets.
            if (i < PrismData.L / 2)
            {
                Body.AddForce(-transform.right * 1000);
                 i++;
            }
            else
            {
                i = 0;
                move = false;
            }
           
        }
        }
        
    }
}
