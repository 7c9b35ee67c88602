using UnityEngine;

public class FaceSizer : MonoBehaviour
{
    public prismeditor Prisma;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This only scales under the root named Prisma. Width is 2 × L because the faces span -L
        // to L.
        if(transform.root.name == "Prisma")
        {
transform.localScale = new Vector3(Prisma.L * 2, Prisma.H);
        }
        
    }
}
