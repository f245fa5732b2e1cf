// A stand-in for the Unity engine: only what the scripts and their host call.
using System;
using System.Collections.Generic;
using N = System.Numerics;

namespace UnityEngine;

public class Object
{
    public string name;
    bool destroyed;
    public static implicit operator bool(Object o) => o != null && !o.destroyed;
    /// <summary>
    /// Marks the object destroyed at once, unlike Unity, which delays destruction until the end of
    /// the current frame.
    /// </summary>
    public static void Destroy(Object o) => o.destroyed = true;
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
        new GameObject(original.name + "(Clone)") { transform = { position = position, rotation = rotation } };
}

public class GameObject : Object
{
    static List<GameObject> all = new();
    List<Component> components = new();
    public Transform transform;
    public GameObject(string name = "GameObject")
    {
        this.name = name;
        transform = AddComponent<Transform>();
        all.Add(this);
    }
    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        return c;
    }
    public T GetComponent<T>() => (T)(object)components.Find(c => c is T);
    public static GameObject Find(string name) => all.Find(g => g && g.name == name);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Light : Component
{
    public float intensity = 1;
}

public class Renderer : Component
{
    public Material material = new();
}

public class Material
{
    Dictionary<string, float> floats = new();
    public void SetFloat(string name, float value) => floats[name] = value;
    public float GetFloat(string name) => floats[name];
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation = new(0, 0, 0, 1);
    public Vector3 eulerAngles
    {
        get
        {
            var (x, y, z, w) = rotation;
            return new(Degrees(MathF.Asin(2 * (w * x - y * z))),
                Degrees(MathF.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y))),
                Degrees(MathF.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z))));
        }
    }
    static float Degrees(float radians) => (radians * 180 / MathF.PI % 360 + 360) % 360;
    public void Rotate(Vector3 eulers) => rotation *= Quaternion.Euler(eulers.x, eulers.y, eulers.z);
    public void LookAt(Vector3 point)
    {
        var d = point - position;
        rotation = Quaternion.Euler(Degrees(MathF.Atan2(-d.y, MathF.Sqrt(d.x * d.x + d.z * d.z))), Degrees(MathF.Atan2(d.x, d.z)), 0);
    }
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => new();
    public static Vector3 forward => new(0, 0, 1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator /(Vector3 a, float d) => a * (1 / d);
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
}

public record struct Quaternion(float x, float y, float z, float w)
{
    Quaternion(N.Quaternion q) : this(q.X, q.Y, q.Z, q.W) { }
    N.Quaternion Numerics => new(x, y, z, w);
    public static Quaternion Euler(float x, float y, float z) =>
        new(N.Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180));
    public static Quaternion operator *(Quaternion a, Quaternion b) => new(a.Numerics * b.Numerics);
    public static Vector3 operator *(Quaternion q, Vector3 v)
    {
        var r = N.Vector3.Transform(new N.Vector3(v.x, v.y, v.z), q.Numerics);
        return new(r.X, r.Y, r.Z);
    }
}

public static class Time
{
    /// <summary>
    /// Plain fields that only the caller sets and advances, unlike Unity, where both are read-only
    /// and the engine updates them each frame.
    /// </summary>
    public static float time, deltaTime;
}

public static class Mathf
{
    public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
}

public static class Random
{
    static System.Random random = new();
    public static float Range(float min, float max) => min + (max - min) * random.NextSingle();
    public static Quaternion rotation => Quaternion.Euler(Range(0, 360), Range(0, 360), Range(0, 360));
}
