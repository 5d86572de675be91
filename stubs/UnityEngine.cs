// Plain stand-in for Unity, which is not here: only what the scripts and a host call.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public Component GetComponent(string type) => gameObject.components.Find(c => c.GetType().Name == type);
    public Rigidbody rigidbody => (Rigidbody) GetComponent("Rigidbody");
}

public class MonoBehaviour : Component
{
    public bool enabled = true;
}

public class Rigidbody : Component
{
    public Vector3 velocity;
}

public class GameObject
{
    static readonly List<GameObject> all = new();
    internal readonly List<Component> components = new();
    public string tag;
    public bool activeSelf = true;

    public GameObject() => all.Add(this);

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new() { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SetActive(bool value) => activeSelf = value;

    /// <summary>
    /// Unity returns only active objects and throws for an undefined tag; this stub also returns
    /// inactive ones and gives an empty array instead.
    /// </summary>
    public static GameObject[] FindGameObjectsWithTag(string tag) => all.FindAll(g => g.tag == tag).ToArray();
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

    public static Vector3 zero => default;
    public float sqrMagnitude => x * x + y * y + z * z;
    public float magnitude => MathF.Sqrt(sqrMagnitude);
    /// <summary>
    /// Zero gives NaN here; Unity gives zero.
    /// </summary>
    public void Normalize() => this *= 1 / magnitude;
    public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
}

public static class Mathf
{
    public static float Round(float f) => MathF.Round(f);
}

public static class Time
{
    public static float time, deltaTime;
}

public static class Input
{
    public static Vector3 acceleration;
}

public class AnimationCurve(float timeStart, float valueStart, float timeEnd, float valueEnd)
{
    public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd) =>
        new(timeStart, valueStart, timeEnd, valueEnd);

    public float Evaluate(float time) =>
        valueStart + (valueEnd - valueStart) * Math.Clamp((time - timeStart) / (timeEnd - timeStart), 0, 1);
}
