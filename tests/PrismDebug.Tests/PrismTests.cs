/*
 * Drives the prism scene the way the console host does, then checks what its scripts leave behind.
 * Each test starts from Scene.Load, which rebuilds every object. Play then hands action lines to
 * Scene.Act and runs whole frames through Engine.Frame, and the asserts read the components that
 * Scene holds. All lines of a Play are given before its first frame, so fields typed in one call
 * take effect together.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, as in Unity, so the tests stand in one class and run one at a time.
public class PrismTests
{
    /// <summary>
    /// This is a property rather than a cached field because every load or reload rebuilds the
    /// scene and assigns a new prism; an older reference would point at dropped objects.
    /// </summary>
    static prismeditor Prism => Scene.Prism;

    static void Play(int frames, params string[] lines)
    {
        // The result of Act is ignored, so an unknown line simply does nothing before the frames
        // run.
        foreach (var line in lines) Scene.Act(line);
        for (int i = 0; i < frames; i++) Engine.Frame();
    }

    static Vector3 V(float x, float y) => new Vector3(x, y, 0);

    [Fact]
    public void TypedSizesStepTheFacesCornersAndSound()
    {
        Scene.Load();
        Assert.Equal((5f, 5f, 2f, 1f), (Prism.L, Prism.C, Prism.H, Prism.MoveSound.volume));
        Play(60, "X 4", "Y 2", "Z 2");
        Assert.Equal((20f, 10f, 20f, 0f), (Prism.L, Prism.C, Prism.H, Prism.MoveSound.volume));
        Assert.Equal(new[] { V(-20, 0), V(20, 0), V(20, 20), V(-20, 20), V(-20, 0) }, Enumerable.Range(0, 5).Select(Prism.Face2.GetPosition));
        Assert.Equal((V(20, 0), V(-20, 20)), (Prism.son1.localPosition, Prism.con3.localPosition));
    }

    [Fact]
    public void IsometricRaisesAndSkewsTheFacesUntilTurnedOff()
    {
        Scene.Load();
        Play(60, "X 4", "Y 2", "Z 2", "iso");
        Assert.Equal((24f, V(-20, 44), V(30, 24), V(10, 10)), (Prism.H, Prism.Face1.GetPosition(3), Prism.Face2.GetPosition(2), Prism.Face2tra.localPosition));
        Play(60, "iso");
        Assert.Equal((20f, V(-20, 20), V(20, 20), V(10, 6)), (Prism.H, Prism.Face1.GetPosition(3), Prism.Face2.GetPosition(2), Prism.Face2tra.localPosition));
    }

    [Fact]
    public void CameraFramesTheTargetsAndStepsItsSize()
    {
        Scene.Load();
        var camera = Prism.camera;
        // Load already played one frame, so this checks the size after the second frame.
        Play(1);
        Assert.Equal(7f, camera.orthographicSize);
        Play(60);
        float size = camera.orthographicSize, distance = Vector3.Distance(Prism.son1.position, Prism.son3.position);
        Assert.Equal(new Vector3(7.5f, 5.5f, -10), camera.transform.position);
        // The size is checked within a band above the corner distance rather than against one
        // value.
        Assert.InRange(size, 3 + distance, 7 + distance);
        Assert.Equal(V(5 * size, 5 * size), Prism.Background.localScale);
        Assert.Equal(distance / 5 / (size / 16), Prism.Vertex3.endWidth, 4);
    }

    [Fact]
    public void AnEmptyFieldIsReportedAndTheNextNumberTakesEffect()
    {
        Scene.Load();
        var errors = new StringWriter();
        // Engine writes an exception thrown in a script's Update to stderr and carries on, so the
        // failure to parse the empty text is caught here.
        Console.SetError(errors);
        Play(60, "X ");
        Assert.Contains("InputData.Update: FormatException", errors.ToString());
        Assert.Equal(15f, Prism.L);
        Play(60, "X 5");
        Assert.Equal(25f, Prism.L);
    }

    [Fact]
    public void FacesAreSizedAngledAndToggled()
    {
        Scene.Load();
        Play(60);
        var faces = new[] { Scene.Faces.Face1, Scene.Faces.Face2, Scene.Faces.Face3, Scene.Faces.Face4 };
        Assert.Equal(new Vector3(2 * Prism.L, Prism.H, 0), faces[0].transform.localScale);
        var angler = faces[1].GetComponent<FaceAngler>();
        Assert.Equal(new[] { angler.leftup, angler.leftdown, angler.rightdown, angler.rightup }.Select(t => t.position), Enumerable.Range(0, 4).Select(angler.Shape.spline.GetPosition));
        Play(1, "faces");
        Assert.DoesNotContain(faces, f => f.activeInHierarchy);
        Play(1, "faces");
        Assert.All(faces, f => Assert.True(f.activeInHierarchy));
    }

    [Fact]
    public void RightSweepsOnceForHalfOfL()
    {
        Scene.Load();
        Play(60);
        var sweep = Scene.Sweep;
        // The key is down in the first of these eight frames only.
        Play(8, "Right");
        Assert.Equal((true, 1, 8f, true), (sweep.SweepSound.isPlaying, Scene.Clones(), sweep.i, sweep.move));
        Play(1, "Right");
        Assert.Equal((1, 0f, false), (Scene.Clones(), sweep.i, sweep.move));
        Assert.True(sweep.Body.transform.position.x < 0);
    }

    [Fact]
    public void VertexLinesColliderAndTextureFollowTheScene()
    {
        Scene.Load();
        Play(60);
        Assert.Equal((Prism.son2.position, Prism.con2.position), (Prism.Vertex2.GetPosition(0), Prism.Vertex2.GetPosition(1)));
        var order = new[] { 1, 2, 3, 4, 5, 6, 7, 0, 8, 9, 10, 11 }.Select(n => (Vector2)Scene.Collider.points[n].position);
        Assert.Equal(order, Scene.Collider.pol.points);
        Assert.Equal(order, Scene.Collider.pol.GetPath(0));
        float time = Time.time;
        Play(1);
        // Time.time grows only after every Update and LateUpdate of a frame, so the scroll in that
        // frame uses the time read before it.
        Assert.Equal(new Vector2(time * 0.5f, time * 0.5f), Prism.Background.GetComponent<Renderer>().material.mainTextureOffset);
    }

    [Fact]
    public void RReloadsTheScene()
    {
        Scene.Load();
        Play(60, "X 4");
        // A LoadScene made during the first frame takes effect at the start of the second. That
        // drops every object, clones included, and builds a new prism, which Prism now returns.
        Play(2, "R");
        Assert.Equal((3f, 5f, 0), (Prism.Largura, Prism.L, Scene.Clones()));
    }
}
