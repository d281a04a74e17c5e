/*
 * Checks that loading the plugin leaves BuildEnemyPrefab and Customize patched by Harmony, then
 * drives both through the stubs and asserts on what they print or build. The static constructor
 * loads the plugin once for the whole class. Each test's constructor sends Console output into its
 * own StringWriter, so the logger's lines and Debug.LogError messages can be matched.
 */
using Enemies;
using GameData;
using HarmonyLib;
using UnityEngine;
using Xunit;

public class PatchTests
{
    StringWriter m_Console = new();

    static PatchTests() => new MyCoolPlugin3.EntryPoint().Load();

    public PatchTests() => Console.SetOut(m_Console);

    static Transform Child(Transform parent, string name)
    {
        Transform child = new GameObject(name).transform;
        child.SetParent(parent);
        return child;
    }

    static void Customize(GameObject model, params string[] aligns) => new CB_CustomPrefab
    {
        prefabs = new(aligns.Select(align => new sCB_CustomPrefabDef { Align = align, Prefab = new("Horn"), ScaleTweak = 2 }).ToArray()),
    }.Customize(model);

    [Fact]
    public void Load_PatchesBuildEnemyPrefabAndCustomize()
    {
        // Order sorts the names, so the check does not depend on the order in which Harmony lists
        // its patched methods.
        Assert.Equal(new[] { "BuildEnemyPrefab", "Customize" }, new Harmony("com.MyName.MyGTFOPlugin").GetPatchedMethods().Select(method => method.Name).Order());
    }

    [Fact]
    public void BuildEnemyPrefab_LogsDatablockAndModel()
    {
        EnemyDataBlock data = new() { name = "Striker_Wave", persistentID = 20 };
        data.ModelDatas.Add(new() { ModelFile = "Striker", ModelCustomization = "Horns" });
        EnemyPrefabManager.BuildEnemyPrefab(data);
        // The expected line keeps the trailing space before the newline, so the format must match
        // exactly.
        Assert.Equal("[Debug:MyGTFOPlugin] EnemyDB Striker_Wave - 20, EnemyPrefab Striker CustomPrefab Horns \n", m_Console.ToString());
    }

    [Fact]
    public void Customize_PlacesCopyUnderAlignWithScale()
    {
        GameObject model = new("Striker");
        Transform head = Child(model.transform, "Head");
        Customize(model, "Head");
        Assert.Equal(2, head.GetChild(0).localScale.z);
    }

    [Fact]
    public void Customize_ReportsMissingAlignAndDuplicateName()
    {
        GameObject model = new("Striker");
        // A Head nested under Body and a direct Head give two transforms with the same name, which
        // is reported as a duplicate key.
        Child(Child(model.transform, "Body"), "Head");
        Transform head = Child(model.transform, "Head");
        Customize(model, "Tail", "Head");
        Assert.Contains("Unable to find Tail", m_Console.ToString());
        Assert.Contains("Duplicate transform key! Head", m_Console.ToString());
        // Despite the duplicate name, only one copy ends up under the direct Head.
        Assert.Equal(1, head.childCount);
    }
}
