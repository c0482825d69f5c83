/*
 * A BepInEx plugin for h3vr. On Awake, it stores the logger, applies every Harmony patch in this
 * assembly, and registers this assembly's folder with OtherLoader under the name gaunt.
 */
using BepInEx;
using HarmonyLib;
using OtherLoader;
using System.ComponentModel;
using System.Reflection;

namespace GarlaTro.HuntGaunt {
    [BepInPlugin("GarlaTro.HuntGaunt", "HuntGaunt", "1.0.5")]
    [BepInDependency("h3vr.otherloader", "1.3.0")]
    [BepInProcess("h3vr.exe")]
    [Description("Built with MeatKit")]
    public class HuntGauntPlugin : BaseUnityPlugin {
        internal static BepInEx.Logging.ManualLogSource Logger;
        /// <summary>
        /// This is the folder holding this plugin's DLL, passed to OtherLoader as the load path.
        /// </summary>
        private static readonly string BasePath = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

        public HuntGauntPlugin() {
        }

        private void Awake() {
            Logger = base.Logger;
            LoadAssets();
        }

        private void LoadAssets() {
            new Harmony("GarlaTro.HuntGaunt").PatchAll(Assembly.GetExecutingAssembly());
            OtherLoader.OtherLoader.RegisterDirectLoad(BasePath, "GarlaTro.HuntGaunt", "", "gaunt", "", "");
        }
    }
}
