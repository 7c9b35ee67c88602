// A stand-in for the Unity engine: the renderers, camera, sound and 2D physics that the scripts use; nothing is drawn or heard.
using UnityEngine.U2D;

namespace UnityEngine
{
    public class Material
    {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component
    {
        public Material material = new Material();

        internal override Component Copy(GameObject to)
        {
            var copy = (Renderer)base.Copy(to);
            copy.material = new Material { mainTextureOffset = material.mainTextureOffset };
            return copy;
        }
    }

    public class LineRenderer : Renderer
    {
        Vector3[] points = new Vector3[2];
        public float startWidth, endWidth;

        public int positionCount
        {
            get => points.Length;
            set => Array.Resize(ref points, value);
        }

        public void SetPosition(int index, Vector3 position) => points[index] = position;
        public Vector3 GetPosition(int index) => points[index];

        internal override Component Copy(GameObject to)
        {
            var copy = (LineRenderer)base.Copy(to);
            copy.points = (Vector3[])points.Clone();
            return copy;
        }
    }

    public class Camera : Component
    {
        public float orthographicSize = 5;
    }

    public class AudioSource : Component
    {
        public float volume = 1;
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;
    }

    // Mass 1, no gravity and no drag.
    public class Rigidbody2D : Component
    {
        Vector2 velocity;

        /// <summary>
        /// Unity applies a force in the default Force mode over its fixed physics steps, 0.02 s by
        /// default; this stub adds force times 1/60 to the velocity at once.
        /// </summary>
        public void AddForce(Vector2 force)
        {
            velocity = new Vector2(velocity.x + force.x * Time.frame, velocity.y + force.y * Time.frame);
        }

        internal void Move() => transform.position += new Vector3(velocity.x, velocity.y) * Time.frame;
    }

    public class PolygonCollider2D : Component
    {
        Dictionary<int, Vector2[]> paths = new Dictionary<int, Vector2[]>();
        /// <summary>
        /// Here points is a plain field kept apart from the paths, while in Unity setting points
        /// replaces path 0.
        /// </summary>
        public Vector2[] points;

        public void SetPath(int index, Vector2[] points) => paths[index] = points;
        public Vector2[] GetPath(int index) => paths[index];

        internal override Component Copy(GameObject to)
        {
            var copy = (PolygonCollider2D)base.Copy(to);
            copy.paths = new Dictionary<int, Vector2[]>(paths);
            return copy;
        }
    }
}

namespace UnityEngine.U2D
{
    public class SpriteShapeController : Component
    {
        public Spline spline { get; private set; } = new Spline();

        internal override Component Copy(GameObject to)
        {
            var copy = (SpriteShapeController)base.Copy(to);
            copy.spline = new Spline { points = (Vector3[])spline.points.Clone() };
            return copy;
        }
    }

    // A new shape's spline holds four points.
    public class Spline
    {
        internal Vector3[] points = new Vector3[4];

        public void SetPosition(int index, Vector3 point) => points[index] = point;
        public Vector3 GetPosition(int index) => points[index];
    }
}

namespace UnityEngine.UI
{
    public class Toggle : Component
    {
        public bool isOn;
    }

    public class InputField : Component
    {
        public string text = "";
    }
}
