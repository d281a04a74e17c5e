// Stand-in for the game's own types.
using System.Collections.Generic;
using GameData;
using Il2CppInterop.Runtime.InteropTypes.Arrays;
using UnityEngine;

namespace GameData
{
    public class EnemyDataBlock
    {
        public string name;
        public uint persistentID;
        public List<EnemyModelData> ModelDatas = new();
    }

    public class EnemyModelData
    {
        public string ModelFile;
        public string ModelCustomization;
    }
}

namespace Enemies
{
    public class EnemyPrefabManager
    {
        public static GameObject BuildEnemyPrefab(EnemyDataBlock data) => new(data.ModelDatas[0].ModelFile);
    }
}

public class CB_CustomPrefab
{
    public Il2CppReferenceArray<sCB_CustomPrefabDef> prefabs;

    public void Customize(GameObject go)
    {
    }
}

public class sCB_CustomPrefabDef
{
    public string Align;
    public GameObject Prefab;
    public float ScaleTweak;
}
