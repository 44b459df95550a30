// Stand-in for the game's own classes: only the members the plugin uses.
using System.Runtime.CompilerServices;

namespace FistVR
{
    public class AttachableFirearmPhysicalObject { }

    public class FVRInteractiveObject { }

    public class AttachableBreakActions
    {
        // The game calls it each frame that the launcher is held.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ProcessInput(FVRViveHand hand, bool fromInterface, FVRInteractiveObject o) { }
    }

    public class FVRViveHand
    {
        public bool IsInStreamlinedMode;
        public HandInput Input;
    }

    public struct HandInput
    {
        public bool BYButtonPressed, TouchpadPressed, TouchpadWestPressed;
    }
}
