/*
 * Hooks enemy prefab building to log which enemy data block and model is being built, and replaces
 * the custom-prefab customization step. The replacement indexes the target object's transforms by
 * name and attaches each configured prefab under its named anchor. Returning false from that
 * prefix makes Harmony skip the game's own Customize.
 */
using GameData;
using HarmonyLib;
using Il2CppInterop.Runtime;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Enemies;

namespace MyCoolPlugin3
{
    [HarmonyPatch]
    public class Patch
    {
        /// <summary>
        /// Runs before each prefab build and reads only ModelDatas[0], so it expects at least one
        /// model entry.
        /// </summary>
        [HarmonyPrefix]
        [HarmonyPatch(typeof(EnemyPrefabManager), nameof(EnemyPrefabManager.BuildEnemyPrefab))]
        public static void Pre_BuildEnemyPrefab(EnemyDataBlock data)
        {
            Log.Debug($"EnemyDB {data.name} - {data.persistentID}, EnemyPrefab {data.ModelDatas[0].ModelFile} CustomPrefab {data.ModelDatas[0].ModelCustomization} ");
            
        }

        [HarmonyPrefix]
        [HarmonyPatch(typeof(CB_CustomPrefab), nameof(CB_CustomPrefab.Customize))]
    public static bool Replace_Customize(CB_CustomPrefab __instance, GameObject go)
        {
            // Map all transforms in this GameObject and its children by their names.
            Dictionary<string, Transform> transforms = new Dictionary<string, Transform>();
            // Breadth-first walk, so when names repeat the shallowest transform is kept; a
            // root-level "Head" wins over a deeper "Head".
            Queue<Transform> bfs = new Queue<Transform>();
            bfs.Enqueue(go.transform);
            while (bfs.Count > 0)
            {
                Transform tr = bfs.Dequeue();
                if (!transforms.ContainsKey(tr.name))
                {
                    transforms.Add(tr.name, tr);
                }
                else
                {
                    Log.Error($"Duplicate transform key! {tr.name}\n Skipping this transform...");
                }

                for (int i = 0; i < tr.childCount; i++)
                {
                    bfs.Enqueue(tr.GetChild(i));
                }
            }

            // Find all transforms for the custom prefabs and instantiate them as children of the transform with corresponding name.
            for (int i = 0; i < __instance.prefabs.Length; i++)
            {
                sCB_CustomPrefabDef prefabDef = __instance.prefabs[i];
                if (!transforms.ContainsKey(prefabDef.Align))
                {
                    Debug.LogError("ERROR : CB_CustomPrefab : Unable to find " + prefabDef.Align);
                    continue;
                }

                var align = transforms[prefabDef.Align];

                // With worldPositionStays false the copy takes align's local frame; a ScaleTweak
                // of 2 gives a localScale of (2,2,2).
                GameObject instanced = GameObject.Instantiate(prefabDef.Prefab, align, false);
                instanced.transform.localScale = Vector3.one * prefabDef.ScaleTweak;
            }
        
            // Reset dict.
            transforms.Clear();
            return false;
        }
    }
}
