// Small working replacement for the OtherLoader mod, which loads item asset bundles into the game.
using System;
using System.Collections.Generic;
using System.IO;

namespace OtherLoader
{
    public static class OtherLoader
    {
        // Full paths of the registered bundles, in load order; the host reads it.
        public static List<string> BundlePaths = new List<string>();

        public static void RegisterDirectLoad(string folderPath, string guid, string dependencies, string loadFirst, string loadAny, string loadLast)
        {
            foreach (string names in new[] { loadFirst, loadAny, loadLast })
                foreach (string name in names.Split(',', StringSplitOptions.RemoveEmptyEntries))
                    BundlePaths.Add(Path.GetFullPath(Path.Combine(folderPath, name)));
        }
    }
}
