/*
 * Each test gets a fresh scene from the constructor, drives it one frame at a time through
 * Program.Play, and compares vectors by their two-decimal strings.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Through the start's scene: aim point (0, 1.02, 3), the pad's near side at z = 4.
public class JobTests
{
    public JobTests() => Program.Scene();

    static string Force(GameObject go) => $"{go.GetComponent<Rigidbody>().force}";

    static string Line(stringctrl s) => string.Join(" ", s.GetComponent<LineRenderer>().positions);

    [Fact]
    public void MouseShot()
    {
        Program.Play("click 0 0");
        // The shot ball is added to the scene last, after the scene's own objects, so Last finds
        // it.
        Assert.Equal("(0, 10200, -10000)", Force(GameObject.scene.Last()));
    }

    [Fact]
    public void TouchAimDragAndRelease()
    {
        Program.Play("touch began 0 0");
        Program.Play("touch moved 50 0");
        // Screen x 50 gives a ray origin of (0.5, 0, 0); against the pad, o = (0.5, 0, -5) and b =
        // -5, so t = 5 - sqrt(25 - 25.25 + 1) ≈ 4.13.
        Assert.Equal("(0.5, 0, 4.13)", $"{GameObject.scene.Last().transform.position}");
        Program.Play("touch ended 50 0");
        Assert.Equal("(-5000, 10200, -11339.75)", Force(GameObject.scene.Last()));
    }

    [Fact]
    public void StringsDrawnThenCollapsed()
    {
        Program.Play("touch began 0 0");
        Assert.Equal("(-0.5, 1, 3) (0, 0, 4) (0.5, 1, 3) (0, 0, 4)", Line(Program.Line1) + " " + Line(Program.Line2));
        Program.Play("touch ended 500 0");
        Assert.Equal("(0, 0, 0) (0, 0, 0)", Line(Program.Line1));
    }

    [Fact]
    public void FloatingObjectBelowMin()
    {
        Program.Play("sink 0");
        Assert.Equal("(3, 0.1, 5) (0, 20, 0)", $"{Program.Floater.transform.position} {Force(Program.Floater.gameObject)}");
    }

    [Fact]
    public void NothingOffPadForOtherFingerOrAtMin()
    {
        var count = GameObject.scene.Count;
        // Neither click meets the pad: a ray from x 5 passes it, and 300, 100 meets the floating
        // object instead.
        Program.Play("click 500 0");
        Program.Play("click 300 100");
        Program.Play("touch began 0 0 1");
        // A height equal to min adds no force, while 0 in FloatingObjectBelowMin does.
        Program.Play("sink 0.5");
        Assert.Equal(count, GameObject.scene.Count);
        Assert.False(Program.Line1.Aiming);
        Assert.Equal("(0, 0, 0)", Force(Program.Floater.gameObject));
    }
}
