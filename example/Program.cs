// Plays the hosts: BepInEx starts the plugin, the game builds enemies.
using System;
using Enemies;
using GameData;
using UnityEngine;

// Loading the plugin before any Build call means its Harmony patches on BuildEnemyPrefab and
// Customize, which the tests check for, see every call below.
new MyCoolPlugin3.EntryPoint().Load();

GameObject Build(string model, uint persistentID)
{
    // The name and ID feed the patch's debug line, so this Striker call logs "EnemyDB Striker_Wave
    // - 20, EnemyPrefab Striker CustomPrefab Striker_Custom".
    EnemyDataBlock data = new() { name = model + "_Wave", persistentID = persistentID };
    data.ModelDatas.Add(new() { ModelFile = model, ModelCustomization = model + "_Custom" });
    return EnemyPrefabManager.BuildEnemyPrefab(data);
}

Build("Shooter", 26);
GameObject striker = Build("Striker", 20);
Transform head = new GameObject("Head").transform;
head.SetParent(striker.transform);
// Striker has no child named Tail, so that definition is reported as not found.
new CB_CustomPrefab
{
    prefabs = new(new sCB_CustomPrefabDef[]
    {
        new() { Align = "Head", Prefab = new("Horn"), ScaleTweak = 1.5f },
        new() { Align = "Tail", Prefab = new("Spike"), ScaleTweak = 2 },
    }),
}.Customize(striker);
Console.WriteLine($"{head.GetChild(0).name} under {head.name}, localScale.x {head.GetChild(0).localScale.x}");
