// A plain stand-in for the Unity engine: only the members that the helicopter scripts and the
// example call. No rendering, physics or time; the example does the engine's part.
using System;
using System.Collections.Generic;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
}

public struct Quaternion
{
    public float x, y, z, w;

    public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

    static Quaternion Turn(float degrees, float ax, float ay, float az)
    {
        float half = degrees * MathF.PI / 360, s = MathF.Sin(half);
        return new Quaternion(ax * s, ay * s, az * s, MathF.Cos(half));
    }

    // Turns about z, then x, then y.
    public static Quaternion Euler(float x, float y, float z) => Turn(y, 0, 1, 0) * Turn(x, 1, 0, 0) * Turn(z, 0, 0, 1);

    public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
        a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
        a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
        a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
        a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

    // Each angle in 0..360, read off the rotation matrix of Euler's z, x, y order.
    public Vector3 eulerAngles
    {
        get
        {
            float pitch = MathF.Asin(Math.Clamp(2 * (w * x - y * z), -1f, 1f));
            float yaw = MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
            float roll = MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
            return new Vector3(Degrees(pitch), Degrees(yaw), Degrees(roll));
        }
        set { this = Euler(value.x, value.y, value.z); }
    }

    static float Degrees(float radians) => (radians * 180 / MathF.PI % 360 + 360) % 360;
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Screen
{
    public static int width, height;
}

// Holds the input that the example is given.
public static class Input
{
    public static Vector3 mousePosition;
    public static readonly HashSet<string> keys = new HashSet<string>();
    public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

    public static bool GetKey(string name) => keys.Contains(name);

    /// <summary>
    /// An axis never given reads 0 here, where Unity throws for an axis missing from its input
    /// settings.
    /// </summary>
    public static float GetAxis(string name) => axes.GetValueOrDefault(name);
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation = new Quaternion(0, 0, 0, 1);

    // Both act along the transform's own axes.
    public void Translate(float x, float y, float z)
    {
        var step = rotation * new Quaternion(x, y, z, 0) * new Quaternion(-rotation.x, -rotation.y, -rotation.z, rotation.w);
        position = new Vector3(position.x + step.x, position.y + step.y, position.z + step.z);
    }

    public void Rotate(float x, float y, float z) => rotation = rotation * Quaternion.Euler(x, y, z);
}

public class GameObject
{
    readonly List<Component> components = new List<Component>();
    public readonly Transform transform = new Transform();

    public T AddComponent<T>() where T : Component, new()
    {
        // Unlike Unity, which calls Awake at once and Start before the first update, this stub
        // runs no event method on the new component.
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

    public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);
}

public class Component
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Rigidbody : Component
{
    /// <summary>
    /// Only a stored flag here; in Unity a kinematic body also stops being moved by gravity and
    /// forces.
    /// </summary>
    public bool isKinematic;
}

public class Collision { }
