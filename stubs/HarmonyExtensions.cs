// Stand-in for HarmonyX's Harmony.CreateAndPatchAll, which BepInEx ships and Lib.Harmony lacks.
using System;
using HarmonyLib;

public static class HarmonyExtensions
{
    extension(Harmony)
    {
        public static Harmony CreateAndPatchAll(Type type, string harmonyInstanceId = null)
        {
            Harmony harmony = new Harmony(harmonyInstanceId ?? Guid.NewGuid().ToString());
            harmony.CreateClassProcessor(type).Patch();
            return harmony;
        }
    }
}
