// Stand-in for BepInEx, the mod loader that hosts the plugin: only the members the plugin uses.
using System;
using BepInEx.Logging;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version) { }
    }

    public class BepInProcess : Attribute
    {
        public BepInProcess(string ProcessName) { }
    }

    public class BepInDependency : Attribute
    {
        public BepInDependency(string DependencyGUID, string MinimumVersion) { }
    }

    public abstract class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected ManualLogSource Logger { get; } = new ManualLogSource();
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource { }
}
