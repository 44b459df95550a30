using System;
using BepInEx;
using BepInEx.Logging;
using System.Reflection;
using System.ComponentModel;
using UnityEngine;
using System.IO;

namespace sellelia.HSProdukt_VHS_2
{
    [BepInPlugin("sellelia.HSProdukt_VHS_2", "HSProdukt_VHS_2", "1.0.0")]
    [BepInProcess("h3vr.exe")]
    [Description("Built with MeatKit")]
    [BepInDependency("h3vr.otherloader", "1.3.0")]
    public class HSProdukt_VHS_2Plugin : BaseUnityPlugin
    {
        /// <summary>
        /// Static so other classes in the plugin can log through it; set in Awake, so it is null
        /// before the plugin wakes.
        /// </summary>
        internal static ManualLogSource Logger;

        /// <summary>
        /// Folder holding this plugin's DLL; the bundle is looked up relative to it.
        /// </summary>
        private static readonly string BasePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        public HSProdukt_VHS_2Plugin() {}

        //Sets the logger for the plugin and loads the assets
        private void Awake()
        {
            // Assigned first so LoadAssets can already log through the static field.
            Logger = base.Logger;
            LoadAssets();
        }

        // Registers the VHS_2 bundle with OtherLoader
        private void LoadAssets()
        {
            // Load the VHS_2 asset bundle
            OtherLoader.OtherLoader.RegisterDirectLoad(BasePath, "sellelia.HSProdukt_VHS_2", String.Empty, String.Empty, "vhs_2", String.Empty);
        }
    }
}
