/*
 * Checks the plugin against the stubs with xUnit. Awake must set the static Logger and register
 * one bundle beside the plugin assembly. The patched ProcessInput must set IsPressed only on flaps
 * whose GL is the calling launcher, and only between Awake and OnDestroy. Update must turn
 * FlapProxy at RotationSpeed times deltaTime, up to 45 degrees, and back when released.
 */
using System.IO;
using System.Reflection;
using FistVR;
using sellelia.HSProdukt_VHS_2;
using UnityEngine;
using Xunit;

// One class: the flap registry and Time.deltaTime are static.
public class PluginTests
{
    [Fact]
    public void AwakeSetsLoggerAndRegistersBundleBesidePlugin()
    {
        System.Type plugin = typeof(HSProdukt_VHS_2Plugin);
        plugin.GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new HSProdukt_VHS_2Plugin(), null);

        Assert.NotNull(plugin.GetField("Logger", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null));
        // BundlePaths only grows, so this single-path check holds only if Awake runs once in the
        // test process.
        Assert.Equal(new[] { Path.Combine(Path.GetDirectoryName(plugin.Assembly.Location), "vhs_2") }, OtherLoader.OtherLoader.BundlePaths);
    }

    /// <summary>
    /// Rows: streamlined with BY presses; non-streamlined with touchpad and west presses; west
    /// alone or BY without streamlined mode does not.
    /// </summary>
    [Theory]
    [InlineData(true, true, false, false, true)]
    [InlineData(false, false, true, true, true)]
    [InlineData(false, false, false, true, false)]
    [InlineData(false, true, false, false, false)]
    public void ProcessInputSetsOnlyItsOwnRegisteredFlap(bool streamlined, bool by, bool touchpad, bool west, bool pressed)
    {
        AttachableBreakActions launcher = new AttachableBreakActions();
        // IsPressed starts opposite to the expected result, so a write by ProcessInput shows up.
        VHS_BG_TubeFlap flap = new VHS_BG_TubeFlap { GL = launcher, IsPressed = !pressed };
        flap.Awake();
        FVRViveHand hand = new FVRViveHand { IsInStreamlinedMode = streamlined };
        hand.Input = new HandInput { BYButtonPressed = by, TouchpadPressed = touchpad, TouchpadWestPressed = west };

        // A launcher that is not this flap's GL must leave the flap alone.
        new AttachableBreakActions().ProcessInput(hand, false, null);
        Assert.Equal(!pressed, flap.IsPressed);
        launcher.ProcessInput(hand, false, null);
        Assert.Equal(pressed, flap.IsPressed);

        // OnDestroy takes the flap out of the registry, so its own launcher no longer writes to
        // it.
        flap.OnDestroy();
        flap.IsPressed = !pressed;
        launcher.ProcessInput(hand, false, null);
        Assert.Equal(!pressed, flap.IsPressed);
    }

    [Fact]
    public void UpdateTurnsFlapAtRotationSpeedWithinRange()
    {
        Time.deltaTime = 0.1f;
        // 100 deg/s times 0.1 s gives 10 degrees a frame: 10, 20, 30, 40, then 45 is the cap and
        // stays.
        VHS_BG_TubeFlap flap = new VHS_BG_TubeFlap { FlapProxy = new Transform(), RotationSpeed = 100f, IsPressed = true };
        foreach (float angle in new[] { 10f, 20f, 30f, 40f, 45f, 45f })
        {
            flap.Update();
            Assert.True(flap.FlapProxy.localRotation == Quaternion.Euler(angle, 0f, 0f));
        }
        flap.IsPressed = false;
        flap.Update();
        // Released, one frame moves 10 degrees back from 45 to 35.
        Assert.True(flap.FlapProxy.localRotation == Quaternion.Euler(35f, 0f, 0f));
    }
}
