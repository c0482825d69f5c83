// Stand-in for the OtherLoader item loader: keeps the registered bundles' paths in load order; loads nothing.
using System.Collections.Generic;
using System.IO;

namespace OtherLoader;

public static class OtherLoader
{
    public static List<string> BundlePaths = new();

    public static void RegisterDirectLoad(string folderPath, string guid, string dependency, string loadFirst, string loadAny, string loadLast)
    {
        foreach (string bundles in new[] { loadFirst, loadAny, loadLast })
        {
            foreach (string name in bundles.Split(',')) if (name != "") BundlePaths.Add(Path.Combine(folderPath, name));
        }
    }
}
