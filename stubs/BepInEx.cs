// Stand-in for the mod loader, BepInEx 6 with Il2CppInterop.
using System;
using System.Collections.Generic;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        /// <summary>
        /// This stub drops the GUID, name and version, unlike BepInEx, which keeps them on the
        /// attribute for the loader to read.
        /// </summary>
        public BepInPlugin(string GUID, string Name, string Version)
        {
        }
    }
}

namespace BepInEx.IL2CPP
{
    public abstract class BasePlugin
    {
        public abstract void Load();
    }
}

namespace BepInEx.Configuration
{
    public class ConfigFile
    {
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        string m_Name;
        public ManualLogSource(string sourceName) => m_Name = sourceName;
        void Log(string level, object data)
        {
            if (Logger.Sources.Contains(this))
            {
                Console.WriteLine($"[{level}:{m_Name}] {data}");
            }
        }
        public void LogMessage(object data) => Log("Message", data);
        public void LogDebug(object data) => Log("Debug", data);
        public void LogError(object data) => Log("Error", data);
    }

    public static class Logger
    {
        public static readonly List<ManualLogSource> Sources = new();
    }
}

namespace Il2CppInterop.Runtime
{
    public static class IL2CPP
    {
    }
}

namespace Il2CppInterop.Runtime.InteropTypes.Arrays
{
    public class Il2CppReferenceArray<T>
    {
        T[] m_Items;
        public Il2CppReferenceArray(T[] items) => m_Items = items;
        public int Length => m_Items.Length;
        public T this[int index] => m_Items[index];
    }
}
