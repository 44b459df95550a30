/*
 * Swings a flap on an attachable break-action launcher between two angles, depending on whether
 * the user holds a control. A static Harmony prefix on AttachableBreakActions.ProcessInput finds
 * the flap registered for that launcher and sets IsPressed from the hand's input. Update then
 * turns FlapProxy a little each frame. Each instance adds itself to a shared static map in Awake
 * and removes itself in OnDestroy.
 */
using System.Collections.Generic;
using FistVR;
using UnityEngine;

namespace sellelia.HSProdukt_VHS_2
{
    public class VHS_BG_TubeFlap : MonoBehaviour
    {
        public AttachableFirearmPhysicalObject PhysicalObject;
        public AttachableBreakActions GL;
        public Transform FlapProxy;
        public Vector2 MovementRange = new Vector2(0f, 45f);
        public bool IsPressed = false;
        public float RotationSpeed = 180f;

        /// <summary>
        /// Maps each launcher to its flap, so the static patch can reach the right instance.
        /// </summary>
        private static Dictionary<AttachableBreakActions,VHS_BG_TubeFlap> _existingVHS_BGTubeFlap = new Dictionary<AttachableBreakActions,VHS_BG_TubeFlap>();
        private Quaternion _FlapTargetRotation;

        static VHS_BG_TubeFlap()
        {
            HarmonyLib.Harmony.CreateAndPatchAll(typeof(VHS_BG_TubeFlap));
        }

        public void Awake()
        {
            // GL must be assigned before Awake, since Add throws on a null or duplicate key.
            _existingVHS_BGTubeFlap.Add(GL,this);
        }

        public void OnDestroy()
        {
            _existingVHS_BGTubeFlap.Remove(GL);
        }

        public void Update()
        {
            MoveFlap();
        }

        [HarmonyLib.HarmonyPatch(typeof(AttachableBreakActions), "ProcessInput")]
        [HarmonyLib.HarmonyPrefix]
        public static void LauncherFirePatch(AttachableBreakActions __instance,FVRViveHand hand, bool fromInterface, FVRInteractiveObject o)
        {
            VHS_BG_TubeFlap flap;
            if(_existingVHS_BGTubeFlap.TryGetValue(__instance, out flap))
            {
                // Streamlined mode uses the BY button, while other modes need the touchpad pressed
                // on its west side.
                if (hand.IsInStreamlinedMode)
                {
                    if (hand.Input.BYButtonPressed)
                    {
                        flap.IsPressed = true;
                    }
                    else
                    {
                        flap.IsPressed = false;
                    }
                }
                else
                {
                    if (hand.Input.TouchpadPressed && hand.Input.TouchpadWestPressed)
                    {
                        flap.IsPressed = true;
                    }
                    else
                    {
                        flap.IsPressed = false;
                    }
                }
            } 
        }

        public void MoveFlap()
        {
            if (IsPressed)
            {
                // Only the X Euler angle is set, so the flap turns about its local X axis.
                _FlapTargetRotation = Quaternion.Euler(MovementRange.y, 0f, 0f);
            }
            else
            {
                _FlapTargetRotation = Quaternion.Euler(MovementRange.x, 0f, 0f);
            }

            if (FlapProxy.localRotation != _FlapTargetRotation)
            {
                // With RotationSpeed 180 at 90 frames per second, each step is about 2 degrees, so
                // a 45-degree swing takes about a quarter second.
                FlapProxy.localRotation = Quaternion.RotateTowards(FlapProxy.localRotation, _FlapTargetRotation, RotationSpeed * Time.deltaTime);
            }
        }
    }
}
