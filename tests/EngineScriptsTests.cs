/*
 * Checks three engine-side scripts against the stub engine: the push a body gets at start, the
 * camera zoom setting with its derived screen sizes, and the helpers that wrap a block in a
 * GUILayout group. Each test builds its objects fresh and reads its results from what the stubs
 * record, the summed forces and torque or the stack of open groups.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// The tests share static state (PlayerPrefs, singletons), so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EngineScriptsTests
{
    public EngineScriptsTests()
    {
        // xUnit creates a new instance for each test, so saved values are cleared before every
        // one.
        PlayerPrefs.DeleteAll();
    }

    static Rigidbody2D launch(bool randomizeDirection)
    {
        GameObject body = new GameObject("Body");
        Rigidbody2D rigidbody = body.AddComponent<Rigidbody2D>();
        AddForceOnStart launcher = body.AddComponent<AddForceOnStart>();
        // randomizeDirection is a private field, so it is set by reflection before Start is sent
        // by hand; the stub engine never sends Start itself.
        typeof(AddForceOnStart).GetField("randomizeDirection", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(launcher, randomizeDirection);
        body.SendMessage("Start");
        return rigidbody;
    }

    [Fact]
    public void AddForceOnStartPushesStraightUp()
    {
        Rigidbody2D rigidbody = launch(false);

        Assert.Equal(new Vector2(0, 600), rigidbody.AppliedForce);
        Assert.Equal(0, rigidbody.AppliedTorque);
    }

    [Fact]
    public void AddForceOnStartRandomizedGoesSidewaysWithinAThirdAndSpins()
    {
        Rigidbody2D rigidbody = launch(true);

        // 200 is a third of the 600 straight-up push. Only bounds are checked because the
        // direction is random.
        Assert.InRange(rigidbody.AppliedForce.x, -200, 200);
        Assert.Equal(601, rigidbody.AppliedForce.y);
        Assert.InRange(rigidbody.AppliedTorque, -60, 60);
    }

    [Fact]
    public void CameraConfigRaisesOnEverySetAndScalesByZoom()
    {
        new GameObject("Camera").AddComponent<tk2dCamera>().TargetResolution = new Vector2(1024, 768);
        int raised = 0;
        Action count = () => raised++;
        CameraConfig.OnCameraZoomFactorChanged += count;

        // The same value is set twice and two events are expected, so the event must fire on every
        // set, not only on a change.
        CameraConfig.CameraZoomFactor = 2;
        CameraConfig.CameraZoomFactor = 2;
        CameraConfig.OnCameraZoomFactorChanged -= count;

        Assert.Equal(2, raised);
        Assert.Equal(2, CameraConfig.CameraZoomFactor);
        Assert.Equal(1024, CameraConfig.ScreenWidth);
        Assert.Equal(768, CameraConfig.ScreenHeight);
        // 10.24 and 7.68 are 1024 and 768 divided by 100, compared to four decimal places.
        Assert.Equal(10.24f, CameraConfig.ScreenWidthPerUnits, 4);
        Assert.Equal(7.68f, CameraConfig.ScreenHeightPerUnits, 4);
    }

    [Fact]
    public void GuiXRunsEachBlockInsideItsOpenGroupAndClosesIt()
    {
        GUIStyle style = new GUIStyle();
        List<(string, GUIStyle)> seen = new List<(string, GUIStyle)>();

        // Each block peeks at the innermost open group while it runs, so the list records which
        // group wrapped it, style included.
        GuiX.Horizontal(() => seen.Add(GUILayout.OpenGroups.Peek()));
        GuiX.Vertical(() => seen.Add(GUILayout.OpenGroups.Peek()));
        GuiX.VerticalStyled(style, () => seen.Add(GUILayout.OpenGroups.Peek()));
        GuiX.VerticalStyled(null, () => seen.Add(GUILayout.OpenGroups.Peek()));

        Assert.Equal(new List<(string, GUIStyle)> { ("Horizontal", null), ("Vertical", null), ("Vertical", style), ("Vertical", null) }, seen);
        // An empty stack afterwards means each helper closed the group it opened.
        Assert.Empty(GUILayout.OpenGroups);
    }
}
