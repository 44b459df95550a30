// Plays the host's part: wakes the plugin as BepInEx does, then runs the flap a frame per input line.
using System;
using System.Linq;
using System.Reflection;
using FistVR;
using sellelia.HSProdukt_VHS_2;
using UnityEngine;

// Awake is private, so it is called by reflection on a new plugin instance, as the loader would
// call it.
typeof(HSProdukt_VHS_2Plugin).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(new HSProdukt_VHS_2Plugin(), null);
foreach (string path in OtherLoader.OtherLoader.BundlePaths)
    Console.WriteLine("bundle: " + path);

AttachableBreakActions launcher = new AttachableBreakActions();
// GL ties the flap to this launcher; FlapProxy gives Update a transform to turn.
VHS_BG_TubeFlap flap = new VHS_BG_TubeFlap { GL = launcher, FlapProxy = new Transform() };
flap.Awake();
// Each input line counts as one frame of 0.05 s.
Time.deltaTime = 0.05f;
string line;
while ((line = Console.ReadLine()) != null)
{
    string[] words = line.Split(' ');
    FVRViveHand hand = new FVRViveHand { IsInStreamlinedMode = words.Contains("streamlined") };
    hand.Input = new HandInput { BYButtonPressed = words.Contains("by"), TouchpadPressed = words.Contains("touchpad"), TouchpadWestPressed = words.Contains("west") };
    launcher.ProcessInput(hand, false, null);
    flap.Update();
    System.Numerics.Quaternion q = flap.FlapProxy.localRotation.Value;
    // The flap turns about X only, so atan2(X, W) is half the angle in radians; 360/π turns it
    // into degrees, e.g. 45° gives 0.3927 rad, printed 45.0.
    Console.WriteLine($"'{line}': IsPressed {flap.IsPressed}, angle {Math.Atan2(q.X, q.W) * 360 / Math.PI:F1}");
}
flap.OnDestroy();
