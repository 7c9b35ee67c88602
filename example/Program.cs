// The start: does the engine's part on the stand-in. It builds the PrismDebug scene in code, wired as Unity's
// inspector would, then reads the user's actions, one a line, and after each runs 60 frames and prints the scene.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.U2D;
using UnityEngine.UI;

// Load plays one frame at once, so every script has run Start and one Update before the first line
// is read.
Scene.Load();
// Reads until end of input, when ReadLine gives null. An empty line is accepted and only advances
// time.
for (string line; (line = Console.ReadLine()) != null;)
{
    // An unknown line prints usage to stderr and runs no frames, so the scene stays as it was.
    if (!Scene.Act(line))
    {
        Console.Error.WriteLine("usage: X|Y|Z <number>, iso, faces, R, Right or an empty line");
        continue;
    }
    // Sixty frames of 1/60 each advance Time.time by one second. A key pressed by Act is down only
    // in the first of them, because each frame releases all keys at its end.
    for (int i = 0; i < 60; i++) Engine.Frame();
    Scene.Print(line);
}

/// <summary>
/// Build assigns these fields anew whenever scene 0 is built, on Load and again on a reload by R,
/// so read them through Scene rather than keeping an earlier reference.
/// </summary>
public static class Scene
{
    public static prismeditor Prism;
    public static PrismCloning Sweep;
    public static FaceTog Faces;
    public static IsometricToggle Isometric;
    public static polygonSetter Collider;

    // Registers the scene as scene 0, so that R reloads it, and plays its first frame.
    public static void Load()
    {
        // The builder is kept by index; SceneManager calls it at the start of a later frame, after
        // dropping every object.
        SceneManager.scenes[0] = Build;
        // LoadScene only marks scene 0 as pending, so nothing exists until the next frame builds
        // it.
        SceneManager.LoadScene(0);
        Engine.Frame();
    }

    static void Build()
    {
        var camera = Add<Camera>("Main Camera", null);
        // A child's position is its parent's plus its local offset, so the background moves with
        // the camera.
        var background = Add<Renderer>("Background", camera.transform);
        background.gameObject.AddComponent<TextureScroll>();

        // The prism sits under Prisma, and Prisma's Rigidbody2D moves Prisma's transform, so the
        // whole prism and its faces follow the body.
        Sweep = Add<PrismCloning>("Prisma", null);
        // Prism must be set before Line, Vertex and Angled run, since they parent their objects
        // under Prism.transform.
        Prism = Add<prismeditor>("PrismNuclia", Sweep.transform);
        Prism.camera = camera;
        Prism.MoveSound = Prism.gameObject.AddComponent<AudioSource>();
        Prism.Background = background.transform;
        Prism.Offset = new Vector3(0, 0, -10);
        Prism.Face1 = Line("Face1", 5);
        Prism.Face2 = Line("Face2", 5);
        Prism.Face2tra = Prism.Face2.transform;
        Prism.targets = new List<Transform> { Prism.Face1.transform, Prism.Face2.transform };
        Transform f1 = Prism.Face1.transform, f2 = Prism.Face2.transform;
        (Prism.son1, Prism.son2, Prism.son3, Prism.son4) = (Child("son1", f1), Child("son2", f1), Child("son3", f1), Child("son4", f1));
        (Prism.con1, Prism.con2, Prism.con3, Prism.con4) = (Child("con1", f2), Child("con2", f2), Child("con3", f2), Child("con4", f2));
        (Prism.Vertex1, Prism.Vertex2, Prism.Vertex3, Prism.Vertex4) = (Vertex(1, Prism.son1, Prism.con1), Vertex(2, Prism.son2, Prism.con2), Vertex(3, Prism.son3, Prism.con3), Vertex(4, Prism.son4, Prism.con4));

        var front = Add<FaceSizer>("Front", Prism.transform);
        front.Prisma = Prism;
        // The order front, top, right, left is kept in two places: FaceTog gets the faces by index
        // below, and the faces end the collider's points as entries 8 to 11.
        var faces = new[] { front.gameObject, Angled("Top", Prism.son3, Prism.con3, Prism.son2, Prism.con2), Angled("Right", Prism.son1, Prism.son2, Prism.con1, Prism.con2), Angled("Left", Prism.son4, Prism.son3, Prism.con4, Prism.con3) };

        Sweep.Body = Sweep.gameObject.AddComponent<Rigidbody2D>();
        Sweep.PrismData = Prism;
        Sweep.SweepSound = Sweep.gameObject.AddComponent<AudioSource>();
        Sweep.Face1 = f1;
        Sweep.Face2 = f2;
        Sweep.Clone2 = Child("Trail", Prism.transform).gameObject;
        Collider = Sweep.gameObject.AddComponent<polygonSetter>();
        Collider.pol = Sweep.gameObject.AddComponent<PolygonCollider2D>();
        // There are twelve transforms in all: eight corners, son1 to son4 then con1 to con4,
        // followed by the four faces.
        Collider.points = new[] { Prism.son1, Prism.son2, Prism.son3, Prism.son4, Prism.con1, Prism.con2, Prism.con3, Prism.con4 }.Concat(faces.Select(f => f.transform)).ToArray();

        foreach (var axis in new[] { "X", "Y", "Z" })
        {
            // Each field's object is named after its axis, which is how Act finds it with
            // GameObject.Find.
            Add<InputField>(axis, null).gameObject.AddComponent<InputData>().Coordenate = axis;
        }
        Isometric = Add<Toggle>("Isometric", null).gameObject.AddComponent<IsometricToggle>();
        Isometric.prism = Prism;
        var shown = Add<Toggle>("Faces", null);
        // The faces toggle starts on, while the isometric toggle keeps the bool default, off.
        shown.isOn = true;
        Faces = shown.gameObject.AddComponent<FaceTog>();
        (Faces.Face1, Faces.Face2, Faces.Face3, Faces.Face4) = (faces[0], faces[1], faces[2], faces[3]);
    }

    static Transform Child(string name, Transform parent)
    {
        var made = new GameObject(name).transform;
        made.parent = parent;
        return made;
    }

    /// <summary>
    /// Every component gets its own named object, parented as given; a null parent makes a root
    /// object.
    /// </summary>
    static T Add<T>(string name, Transform parent) where T : Component, new() => Child(name, parent).gameObject.AddComponent<T>();

    static LineRenderer Line(string name, int points)
    {
        var line = Add<LineRenderer>(name, Prism.transform);
        line.positionCount = points;
        return line;
    }

    static LineRenderer Vertex(int n, Transform son, Transform con)
    {
        var line = Line("Vertex" + n, 2);
        var script = line.gameObject.AddComponent<linescript>();
        script.origin = son;
        script.destination = con;
        return line;
    }

    static GameObject Angled(string name, Transform leftdown, Transform leftup, Transform rightdown, Transform rightup)
    {
        var angler = Add<FaceAngler>(name, Prism.transform);
        angler.Shape = angler.gameObject.AddComponent<SpriteShapeController>();
        (angler.leftdown, angler.leftup, angler.rightdown, angler.rightup) = (leftdown, leftup, rightdown, rightup);
        return angler.gameObject;
    }

    // Types into a field, clicks a toggle or presses a key; false for an unknown line.
    public static bool Act(string line)
    {
        // Splitting into at most two parts keeps the rest of the line as the field text: "X 4"
        // types "4", while "X" or "X " types an empty string.
        var words = line.Split(' ', 2);
        if (words[0] is "X" or "Y" or "Z") GameObject.Find(words[0]).GetComponent<InputField>().text = words.Length > 1 ? words[1] : "";
        else if (line == "iso") Click(Isometric);
        else if (line == "faces") Click(Faces);
        else if (line == "R") Input.Press(KeyCode.R);
        else if (line == "Right") Input.Press(KeyCode.RightArrow);
        else return line == "";
        return true;
    }

    /// <summary>
    /// Both toggle scripts sit on the object of their Toggle, so the Toggle is fetched from the
    /// script's object and flipped.
    /// </summary>
    static void Click(Component toggle) => toggle.GetComponent<Toggle>().isOn = !toggle.GetComponent<Toggle>().isOn;

    /// <summary>
    /// Instantiate names its copies with a (Clone) suffix. Only active objects are counted, since
    /// FindObjectsOfType skips inactive ones.
    /// </summary>
    public static int Clones() => GameObject.FindObjectsOfType<GameObject>().Count(g => g.name.EndsWith("(Clone)"));

    static string Points(int count, Func<int, Vector3> point) => string.Join(" ", Enumerable.Range(0, count).Select(point));

    public static void Print(string line)
    {
        // Faces.Face2 is the top angled face, the second entry of Build's faces array, so its
        // spline gives the top's four corners.
        var top = Faces.Face2.GetComponent<SpriteShapeController>().spline;
        Console.WriteLine($"> {line}");
        Console.WriteLine($"  L {Prism.L}  C {Prism.C}  H {Prism.H}  isometric {Prism.Isometric}  move sound volume {Prism.MoveSound.volume}");
        Console.WriteLine($"  Face1 {Points(5, Prism.Face1.GetPosition)}");
        Console.WriteLine($"  Face2 {Points(5, Prism.Face2.GetPosition)} at {Prism.Face2tra.position}");
        Console.WriteLine($"  camera at {Prism.camera.transform.position} size {Prism.camera.orthographicSize}  line width {Prism.Face1.startWidth:0.##}  background {Prism.Background.localScale} offset {Prism.Background.GetComponent<Renderer>().material.mainTextureOffset}");
        Console.WriteLine($"  faces shown {Faces.Face1.activeInHierarchy}  front scale {Faces.Face1.transform.localScale}  top {Points(4, top.GetPosition)}");
        Console.WriteLine($"  body at {Sweep.Body.transform.position}  clones {Clones()}  sweep sound {(Sweep.SweepSound.isPlaying ? "playing" : "stopped")}");
        Console.WriteLine($"  Vertex1 {Prism.Vertex1.GetPosition(0)} to {Prism.Vertex1.GetPosition(1)}");
        Console.WriteLine($"  collider {string.Join(" ", Collider.pol.GetPath(0))}");
    }
}
