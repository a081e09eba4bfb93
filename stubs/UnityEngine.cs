// Stand-in for the Unity engine: the members that the game and its host call. No drawing, no physics.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// Destroy only deactivates here, so the object stays in the host's list, while Unity removes it at
/// the end of the frame.
/// </summary>
public class Object { public static void Destroy(Object obj) => ((GameObject)obj).SetActive(false); }

public class GameObject : Object
{
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform = new();
    private List<Component> components = new();

    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string value) => tag == value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        components.Add(new T { gameObject = this });
        return (T)components.Last();
    }

    public void SendMessage(string methodName, object value = null) => components.ForEach(c => c.GetType()
        .GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, value == null ? null : [value]));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public bool CompareTag(string tag) => gameObject.CompareTag(tag);
}

public class MonoBehaviour : Component { }
public class Collider2D : Component { }
public class Collision2D { public GameObject gameObject; }
public class Transform { public Vector3 position, localScale = new(1, 1, 1); }

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public override string ToString() => $"({x}, {y})";
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
    public override string ToString() => $"({x}, {y}, {z})";
}

public static class Mathf { public static float Abs(float f) => Math.Abs(f); }
public enum ForceMode2D { Impulse }

public class Rigidbody2D : Component
{
    public Vector2 linearVelocity;
    public void AddForce(Vector2 force, ForceMode2D mode) => linearVelocity = new(linearVelocity.x + force.x, linearVelocity.y + force.y);
}

public class Animator : Component
{
    public Dictionary<string, object> values = new();
    public void SetBool(string name, bool value) => values[name] = value;
    public void SetFloat(string name, float value) => values[name] = value;
}

public enum KeyCode { A, D, E, W, Space, Escape }

public static class Input
{
    public static HashSet<KeyCode> pressed = new(); // set by the host each frame
    public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
    /// <summary>
    /// The axis name is ignored: any name gives D minus A, so 1, 0 or -1, where Unity reads the
    /// axis set up under that name.
    /// </summary>
    public static float GetAxisRaw(string axisName) => (GetKeyDown(KeyCode.D) ? 1 : 0) - (GetKeyDown(KeyCode.A) ? 1 : 0);
}

public static class Time { public static float timeScale = 1f; }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
public static class Application { public static void Quit() => Environment.Exit(0); }
