// Stand-in for the Unity engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public readonly Transform transform = new();
        public GameObject(string name) => transform.name = name;
        public string name => transform.name;

        /// <summary>
        /// This stub copies only the name and ignores instantiateInWorldSpace, unlike Unity, which
        /// clones the whole object with its components and children.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Transform parent, bool instantiateInWorldSpace)
        {
            GameObject clone = new(original.name + "(Clone)");
            clone.transform.SetParent(parent);
            return clone;
        }
    }

    public class Transform
    {
        List<Transform> m_Children = new();
        public string name;
        public Vector3 localScale = Vector3.one;
        public int childCount => m_Children.Count;
        public Transform GetChild(int index) => m_Children[index];
        public void SetParent(Transform parent) => parent.m_Children.Add(this);
    }

    public struct Vector3
    {
        public float x, y, z;
        public static Vector3 one => new() { x = 1, y = 1, z = 1 };
        public static Vector3 operator *(Vector3 a, float d) => new() { x = a.x * d, y = a.y * d, z = a.z * d };
    }

    public static class Debug
    {
        public static void LogError(object message) => Console.WriteLine(message);
    }
}
