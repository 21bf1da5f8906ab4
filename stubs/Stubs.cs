// Plain stand-ins for what the game's host gives the plug-in: Unity's engine, the BepInEx loader
// and the ModelReplacementAPI mod. Only the members that the plug-in calls, and what the host's part needs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
    }

    public class GameObject : Object
    {
        // As Unity does: creates the component and runs its Awake.
        public MonoBehaviour AddComponent(Type type)
        {
            var component = (MonoBehaviour)Activator.CreateInstance(type);
            type.GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }

        public T AddComponent<T>() where T : MonoBehaviour => (T)AddComponent(typeof(T));
    }

    public class MonoBehaviour : Object { }

    // A bundle here is its asset names, one a line.
    public class AssetBundle
    {
        private readonly HashSet<string> assetNames = new HashSet<string>();

        public static AssetBundle LoadFromStream(Stream stream)
        {
            var bundle = new AssetBundle();
            using (var reader = new StreamReader(stream))
            {
                for (string line; (line = reader.ReadLine()) != null;)
                {
                    bundle.assetNames.Add(line);
                }
            }
            return bundle;
        }

        public T LoadAsset<T>(string name) where T : Object, new() =>
            assetNames.Contains(name) ? new T { name = name } : null;
    }
}

namespace BepInEx
{
    public class BaseUnityPlugin : UnityEngine.MonoBehaviour
    {
        protected ManualLogSource Logger { get; } = new ManualLogSource();
    }

    public class ManualLogSource
    {
        public void LogInfo(object data) => Console.WriteLine(data);
    }

    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string GUID, string Name, string Version) { }
    }

    public class BepInDependency : Attribute
    {
        public BepInDependency(string DependencyGUID) { }
    }
}

namespace ModelReplacement
{
    public static class ModelReplacementAPI
    {
        public static readonly Dictionary<string, Type> SuitModelReplacements = new Dictionary<string, Type>();

        public static void RegisterSuitModelReplacement(string suitNameToReplace, Type type) =>
            SuitModelReplacements[suitNameToReplace] = type;
    }

    public abstract class BodyReplacementBase : UnityEngine.MonoBehaviour
    {
        public UnityEngine.GameObject replacementModel;

        protected abstract UnityEngine.GameObject LoadAssetsAndReturnModel();

        protected void Awake() => replacementModel = LoadAssetsAndReturnModel();
    }
}
