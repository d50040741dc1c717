// A plain stand-in for the Unity engine: only what the scripts and the example use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class GameObject
{
    public string name, tag;
    public bool activeSelf { get; private set; } = true;
    public Transform transform { get; }
    internal List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        PlayerLoop.objects.Add(this);
    }

    public void SetActive(bool value) => activeSelf = value;
    public bool CompareTag(string tag) => this.tag == tag;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        // Unity runs Awake before OnEnable here, and only on active objects; this stub calls only
        // OnEnable, whether or not the object is active.
        var component = new T { gameObject = this };
        components.Add(component);
        component.Call("OnEnable", null);
        return component;
    }

    /// <summary>
    /// Unity's SendMessage skips inactive objects and reports an error when no component has the
    /// method; this stub sends anyway and silently ignores a missing method.
    /// </summary>
    public void SendMessage(string methodName, object value) => components.ToList().ForEach(component => component.Call(methodName, value));
}

public class Component
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal void Call(string methodName, object value)
    {
        var method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        method?.Invoke(this, value == null ? null : new[] { value });
    }
}

public class Transform : Component
{
    public Vector3 localPosition;
    public Quaternion rotation = new(0, 0, 0, 1);

    public Vector3 localEulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }

    public Vector3 forward => rotation * new Vector3(0, 0, 1);
    public Vector3 right => rotation * new Vector3(1, 0, 0);
    public Vector3 up => rotation * Vector3.up;

    public void Rotate(Vector3 eulers) => rotation *= Quaternion.Euler(eulers);
    public void Rotate(float xAngle, float yAngle, float zAngle) => Rotate(new Vector3(xAngle, yAngle, zAngle));
}

public class MonoBehaviour : Component
{
    public void StartCoroutine(IEnumerator routine) => PlayerLoop.Resume(routine);
}

public record WaitForSeconds(float seconds);

public enum ForceMode { Force, Acceleration }

public class Rigidbody : Component
{
    public Vector3 velocity;
    /// <summary>
    /// The stub never applies gravity or moves the transform by velocity, unlike Unity's physics,
    /// which does both for a body with useGravity set.
    /// </summary>
    public bool useGravity = true;

    // Every mass is 1.
    public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) => velocity += force * Time.fixedDeltaTime;
}

public class Collider : Component { }

public class Camera : Component { }

public record Collision(GameObject gameObject);

public record AudioClip(string name, float length);

public class AudioSource : Component
{
    public AudioClip clip;
    public bool isPlaying { get; private set; }
    /// <summary>
    /// isPlaying stays true for good, unlike Unity, where it turns false once a clip that does not
    /// loop ends.
    /// </summary>
    public void Play() => isPlaying = true;
}

public enum KeyCode { Escape }

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static HashSet<string> buttons = new(), pressed = new();

    /// <summary>
    /// Unity smooths GetAxis and throws for an axis that is not set up; here every axis is the raw
    /// typed value, and an unknown name gives 0.
    /// </summary>
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    public static float GetAxisRaw(string axisName) => GetAxis(axisName);
    public static bool GetButton(string buttonName) => buttons.Contains(buttonName);
    public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);
    public static bool GetKeyDown(KeyCode key) => pressed.Contains(key.ToString());
}

public static class Time
{
    public static float time { get; internal set; }
    public static float deltaTime { get; internal set; }
    public static float fixedDeltaTime => 0.02f;
}

public static class Application
{
    public static event Action quitting;
    public static void Quit() => quitting?.Invoke();
}

public static class PlayerLoop
{
    public static Dictionary<string, Action> scenes = new();
    internal static List<GameObject> objects = new();
    internal static List<(IEnumerator routine, float resumeAt)> coroutines = new();
    static float fixedTime;

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        for (fixedTime += deltaTime; fixedTime >= Time.fixedDeltaTime; fixedTime -= Time.fixedDeltaTime)
        {
            Each("FixedUpdate");
        }
        Each("Update");
        foreach (var coroutine in coroutines.Where(c => c.resumeAt <= Time.time).ToArray())
        {
            coroutines.Remove(coroutine);
            Resume(coroutine.routine);
        }
        Input.pressed.Clear();
    }

    internal static void Resume(IEnumerator routine)
    {
        if (routine.MoveNext())
        {
            coroutines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }
    }

    static void Each(string methodName) => objects.Where(o => o.activeSelf).ToList().ForEach(o => o.SendMessage(methodName, null));

    /// <summary>
    /// Loads at once, unlike Unity's LoadScene, which finishes on the next frame.
    /// </summary>
    internal static void Load(string sceneName)
    {
        var build = scenes[sceneName];
        objects.Clear();
        coroutines.Clear();
        build();
        Each("Start");
    }
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator *(float d, Vector3 a) => a * d;
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => new(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t));
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public record struct Vector4(float x, float y, float z, float w)
{
    public static Vector4 Lerp(Vector4 a, Vector4 b, float t) =>
        new(Mathf.Lerp(a.x, b.x, t), Mathf.Lerp(a.y, b.y, t), Mathf.Lerp(a.z, b.z, t), Mathf.Lerp(a.w, b.w, t));
}

public record struct Quaternion(float x, float y, float z, float w)
{
    // Unity's order: Z, then X, then Y.
    public static Quaternion Euler(Vector3 euler) => Axis(0, 1, 0, euler.y) * Axis(1, 0, 0, euler.x) * Axis(0, 0, 1, euler.z);

    static Quaternion Axis(float x, float y, float z, float degrees)
    {
        float half = degrees * MathF.PI / 360, sin = MathF.Sin(half);
        return new(x * sin, y * sin, z * sin, MathF.Cos(half));
    }

    public Vector3 eulerAngles => new(
        Degrees(MathF.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1))),
        Degrees(MathF.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y))),
        Degrees(MathF.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z))));

    static float Degrees(float radians) => (radians * 180 / MathF.PI + 360) % 360;

    public static Quaternion operator *(Quaternion a, Quaternion b) => new(
        a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
        a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
        a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
        a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

    public static Vector3 operator *(Quaternion q, Vector3 v)
    {
        var turned = q * new Quaternion(v.x, v.y, v.z, 0) * new Quaternion(-q.x, -q.y, -q.z, q.w);
        return new(turned.x, turned.y, turned.z);
    }
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
    public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp(t, 0, 1);
    public static float DeltaAngle(float current, float target) => ((target - current) % 360 + 540) % 360 - 180;
}

public static class Random
{
    public static int Range(int minInclusive, int maxExclusive) => System.Random.Shared.Next(minInclusive, maxExclusive);
}
