/*
 * Runs Example.Fly with keyboard or mouse arguments and checks the final transform, model angles,
 * kinematic flag and hit flag against expected directions and ranges rather than exact values.
 * Most checks compare two runs, so only the difference their inputs make matters.
 */
using UnityEngine;
using Xunit;

// One class, so that the tests take the engine's static input in turn.
public class HelicopterTests
{
    /// <summary>
    /// Vector3 has no Equals of its own here, so Assert.Equal on two positions compares their x, y
    /// and z fields.
    /// </summary>
    static Vector3 Position(params string[] args) => Example.Fly(args).transform.position;

    [Fact]
    public void KeyboardCursorTurnsAndDrivesAndArrowsSlideAndClimb()
    {
        // The cursor sits 200 right of and 150 above the 800 by 600 screen's centre.
        var heli = Example.Fly("keyboard", "600", "450", "100").transform;
        Assert.InRange(heli.rotation.eulerAngles.y, 40f, 50f);
        Assert.True(heli.position.x > 0 && heli.position.z > 0);
        var leftUp = Position("keyboard", "400", "300", "100", "left", "up");
        Assert.True(leftUp.x < -10 && leftUp.y > 20);
        Assert.Equal(Position("keyboard", "400", "300", "100", "left"), Position("keyboard", "400", "300", "100", "left", "right"));
    }

    [Fact]
    public void KeyboardModelPitchesAndBanksTowardTheInputAcrossTheSeam()
    {
        var model = Example.Fly("keyboard", "400", "0", "100", "right").GetComponent<KeyboardHelicopter>().heliModel;
        // Angles come back in 0..360, so a tilt of about -20 degrees reads as about 340.
        Assert.InRange(model.rotation.eulerAngles.x, 339f, 341f);
        Assert.InRange(model.rotation.eulerAngles.z, 337f, 338f);
    }

    [Fact]
    public void CursorOutsideTheWindowCountsAsAtItsEdge()
    {
        Assert.Equal(Position("keyboard", "800", "600", "100"), Position("keyboard", "5000", "9000", "100"));
    }

    [Fact]
    public void MouseClimbsOnlyOnUpwardInputAndMoreWithSpeedAndSlidesOnHorizontal()
    {
        var heli = Example.Fly("mouse", "600", "450", "100", "Vertical=1");
        Assert.True(heli.GetComponent<Rigidbody>().isKinematic);
        Assert.True(heli.transform.position.y > Position("mouse", "400", "300", "100", "Vertical=1").y);
        Assert.True(heli.transform.position.z > 0 && heli.transform.rotation.eulerAngles.y > 40);
        var down = Example.Fly("mouse", "400", "300", "100", "Vertical=-1");
        // 10 is the starting height Fly sets, so the test expects downward input to leave the
        // mouse helicopter at that height.
        Assert.Equal(10f, down.transform.position.y);
        Assert.False(down.GetComponent<Rigidbody>().isKinematic);
        Assert.True(Position("mouse", "400", "300", "100", "Horizontal=1").x > 5);
    }

    [Fact]
    public void HitDetectorFlagsADescentToTheGroundAndNotAClimb()
    {
        Assert.True(Example.Fly("keyboard", "400", "300", "100", "down").GetComponent<HitDetector>().hit);
        Assert.False(Example.Fly("keyboard", "400", "300", "100", "up").GetComponent<HitDetector>().hit);
    }
}
