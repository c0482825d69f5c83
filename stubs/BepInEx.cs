// Stand-in for the BepInEx plug-in loader: its attributes and base class. Not the loader.
using System;

namespace BepInEx
{
    public class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }
    public class BepInDependency : Attribute { public BepInDependency(string guid, string minimumVersion) { } }
    public class BepInProcess : Attribute { public BepInProcess(string processName) { } }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected Logging.ManualLogSource Logger = new Logging.ManualLogSource();
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource { }
}
