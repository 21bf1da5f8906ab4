/*
 * Loads an embedded asset bundle once, registers a suit model replacement type, and applies all
 * Harmony patches when the plugin starts. Awake must populate the bundle before any replacement
 * calls LoadAssetsAndReturnModel, which reads MainAssetBundle.
 */
using System;
using UnityEngine;
using BepInEx;
using ModelReplacement;

namespace ModelReplacement
{
    public class GnarpyBodyReplacement : BodyReplacementBase
    {
        protected override GameObject LoadAssetsAndReturnModel()
        {
            string assetName = "prefab-id-v1_avtr_e386706f-1fb9-42e5-9e84-bbdb2b7dcc45_1585358455";

            // Unity's LoadAsset returns null when the bundle holds no GameObject with this exact
            // name.
            return Assets.MainAssetBundle.LoadAsset<GameObject>(assetName);
        }
    }

    [BepInDependency("meow.ModelReplacementAPI")]
    [BepInPlugin("com.jaltevex.lethalgnarpy", "Lethal_Gnarpy", "0.1.0")]

    public class Plugin : BaseUnityPlugin
    {
        void Awake()
        {
            Assets.PopulateAssets();
            // The type is registered rather than an instance, under the suit name "Gnarpy".
            ModelReplacementAPI.RegisterSuitModelReplacement("Gnarpy", typeof(GnarpyBodyReplacement));
            var harmony = new HarmonyLib.Harmony("com.jaltevex.lethalgnarpy");
            harmony.PatchAll();

            Logger.LogInfo("Plugin com.jaltevex.lethalgnarpy is loaded!");
        }
    }
}

namespace ModelReplacement
{
    public static class Assets
    {
        public static string mainAssetBundleName = "Gnarpy";
        public static AssetBundle MainAssetBundle = null;

        /// <summary>
        /// Spaces become underscores, so an assembly named "My Mod" yields the resource name
        /// "My_Mod.Gnarpy".
        /// </summary>
        private static string GetAssemblyName() => System.Reflection.Assembly.GetExecutingAssembly().GetName().Name.Replace(" ", "_");

        public static void PopulateAssets()
        {
            // The null check makes later calls no-ops, so the bundle is loaded at most once.
            if (MainAssetBundle == null)
            {
                Console.WriteLine(GetAssemblyName() + "." + mainAssetBundleName);

                using (var assetStream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(GetAssemblyName() + "." + mainAssetBundleName))
                {
                    MainAssetBundle = AssetBundle.LoadFromStream(assetStream);
                }
            }
        }
    }
}
