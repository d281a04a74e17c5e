/*
 * Registers a BepInEx IL2CPP plugin whose Load applies every Harmony patch in this assembly.
 */
using BepInEx;
using BepInEx.Configuration;
using BepInEx.IL2CPP;
using HarmonyLib;
using UnityEngine;

namespace MyCoolPlugin3
{
    [BepInPlugin("com.MyName.MyGTFOPlugin", "MyGTFOPlugin", "1.0.0")]
    public class EntryPoint : BasePlugin
    {
        
        Harmony m_Harmony;
        public override void Load()
        {
            m_Harmony = new Harmony("com.MyName.MyGTFOPlugin");
            // PatchAll finds the HarmonyPatch-marked Patch class by reflection, so no per-patch
            // registration is needed.
            m_Harmony.PatchAll();

            
            Log.Verbose("Applied all patches!");
        }
    }
}
