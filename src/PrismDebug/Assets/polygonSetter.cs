/*
 * Reshapes a PolygonCollider2D every frame so that its outline follows twelve transforms, using
 * only their x and y and dropping z.
 */
using UnityEngine;

public class polygonSetter : MonoBehaviour
{
    public PolygonCollider2D pol;
    public Transform[] points;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The points array needs at least twelve entries, or indexing throws. The vertex order is
        // 1 to 7, then 0, then 8 to 11, not array order. Collider points are in the collider's
        // local space while these are world positions, so they line up only when the collider's
        // transform has no offset, rotation or scale.
        pol.points = new Vector2[]{
            new Vector2 (points[1].position.x, points[1].position.y),
            new Vector2 (points[2].position.x,points[2].position.y),
            new Vector2 (points[3].position.x,points[3].position.y),
            new Vector2 (points[4].position.x,points[4].position.y),
            new Vector2 (points[5].position.x,points[5].position.y),
            new Vector2 (points[6].position.x,points[6].position.y),
            new Vector2 (points[7].position.x,points[7].position.y),
            new Vector2 (points[0].position.x,points[0].position.y),
            new Vector2 (points[8].position.x,points[8].position.y),
            new Vector2 (points[9].position.x,points[9].position.y),
            new Vector2 (points[10].position.x,points[10].position.y),
            new Vector2 (points[11].position.x,points[11].position.y),
            };

            // Writes the same twelve vertices, in the same order, as path 0.
            pol.SetPath(0,new Vector2[]{
            new Vector2 (points[1].position.x,points[1].position.y),
            new Vector2 (points[2].position.x,points[2].position.y),
            new Vector2 (points[3].position.x,points[3].position.y),
            new Vector2 (points[4].position.x,points[4].position.y),
            new Vector2 (points[5].position.x,points[5].position.y),
            new Vector2 (points[6].position.x,points[6].position.y),
            new Vector2 (points[7].position.x,points[7].position.y),
            new Vector2 (points[0].position.x,points[0].position.y),
            new Vector2 (points[8].position.x,points[8].position.y),
            new Vector2 (points[9].position.x,points[9].position.y),
            new Vector2 (points[10].position.x,points[10].position.y),
            new Vector2 (points[11].position.x,points[11].position.y),
            });
    }
}
