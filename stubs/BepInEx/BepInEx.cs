// Stand-in for the mod loader's BepInEx assembly: the plugin attributes, the plugin base class and
// its console logger, only the members that the mod calls.
using System;
using BepInEx.Logging;
using UnityEngine;

namespace BepInEx
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BepInPlugin : Attribute
    {
        public readonly string Name;

        public BepInPlugin(string guid, string name, string version) { Name = name; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class BepInDependency : Attribute
    {
        public enum DependencyFlags { HardDependency = 1 }

        public BepInDependency(string dependencyGuid, DependencyFlags flags) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class BepInProcess : Attribute
    {
        public BepInProcess(string processName) { }
    }

    public abstract class BaseUnityPlugin : MonoBehaviour
    {
        /// <summary>
        /// Named after the [BepInPlugin] name of the plugin's class.
        /// </summary>
        protected ManualLogSource Logger { get; private set; }

        protected BaseUnityPlugin()
        {
            BepInPlugin plugin = (BepInPlugin)Attribute.GetCustomAttribute(GetType(), typeof(BepInPlugin));
            Logger = new ManualLogSource(plugin.Name);
        }
    }
}

namespace BepInEx.Logging
{
    public sealed class ManualLogSource
    {
        private readonly string sourceName;

        public ManualLogSource(string sourceName) { this.sourceName = sourceName; }

        public void LogInfo(object data) { Write("Info", data); }

        public void LogWarning(object data) { Write("Warning", data); }

        private void Write(string level, object data) { Console.WriteLine("[" + level + ": " + sourceName + "] " + data); }
    }
}
