// A stand-in for the Unity engine: only the members that src/ and example/ call.
global using Vector2 = System.Numerics.Vector2;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public struct Vector3(float x, float y, float z = 0)
{
    public float x = x, y = y, z = z;
    N.Vector3 V => new(x, y, z);
    static Vector3 From(N.Vector3 v) => new(v.X, v.Y, v.Z);
    public static Vector3 ClampMagnitude(Vector3 v, float max) => v.V.Length() > max ? v * (max / v.V.Length()) : v;
    public static Vector3 operator +(Vector3 a, Vector3 b) => From(a.V + b.V);
    public static Vector3 operator -(Vector3 a, Vector3 b) => From(a.V - b.V);
    public static Vector3 operator *(Vector3 v, float f) => From(v.V * f);
    public static Vector3 operator *(Quaternion r, Vector3 v) => From(N.Vector3.Transform(v.V, r.q));
    public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
    public static implicit operator Vector3(Vector2 v) => new(v.X, v.Y);
}

public struct Quaternion(N.Quaternion q)
{
    internal N.Quaternion q = q;
    // z first, then x, then y, in degrees.
    public static Quaternion Euler(float x, float y, float z) =>
        new(N.Quaternion.CreateFromYawPitchRoll(y / Mathf.Rad2Deg, x / Mathf.Rad2Deg, z / Mathf.Rad2Deg));
    public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => new(N.Quaternion.Slerp(a.q, b.q, Math.Clamp(t, 0, 1)));
    public static Quaternion operator *(Quaternion a, Quaternion b) => new(a.q * b.q);
}

public static class Mathf
{
    public const float Rad2Deg = 180 / MathF.PI;
    public static float Atan2(float y, float x) => MathF.Atan2(y, x);
}

/// <summary>
/// Fixed here, unlike Unity, where deltaTime is each frame's measured time.
/// </summary>
public static class Time { public static float deltaTime = 0.02f; }

// The host sets this frame's axes and buttons (1 when pressed) and the mouse position.
public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static Vector3 mousePosition;
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    /// <summary>
    /// True on every frame the value is 1, unlike Unity, which reports a button down only on the
    /// frame it is first pressed.
    /// </summary>
    public static bool GetButtonDown(string buttonName) => axes.GetValueOrDefault(buttonName) == 1;
}

public enum ForceMode2D { Impulse }

public class Collision2D { }

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name, original.components.Select(c => c.MemberwiseClone()));
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        return copy;
    }

    /// <summary>
    /// Removes the object at once, whereas Unity destroys it only after the current frame's
    /// updates.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
}

public class MonoBehaviour : Component { }

public class GameObject
{
    // The loaded scene's objects.
    public static List<GameObject> scene = new();
    public string name;
    internal List<Component> components;

    public GameObject(string name, params Type[] components)
        : this(name, components.Prepend(typeof(Transform)).Select(type => Activator.CreateInstance(type))) { }

    internal GameObject(string name, IEnumerable<object> components)
    {
        this.name = name;
        this.components = components.Cast<Component>().ToList();
        this.components.ForEach(c => c.gameObject = this);
        scene.Add(this);
    }

    public Transform transform => GetComponent<Transform>();
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName, object value = null) =>
        components.ForEach(c => c.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
            ?.Invoke(c, value == null ? null : [value]));
}

public class Transform : Component
{
    public Transform parent;
    public Vector3 localPosition;
    public Quaternion localRotation = Quaternion.Euler(0, 0, 0);
    public Vector3 position { get => parent == null ? localPosition : parent.position + parent.rotation * localPosition; set => localPosition = value; }
    public Quaternion rotation { get => parent == null ? localRotation : parent.rotation * localRotation; set => localRotation = value; }
    public Vector3 up => rotation * new Vector3(0, 1);
    public Transform Find(string name) =>
        GameObject.scene.Select(o => o.transform).FirstOrDefault(child => child.parent == this && child.gameObject.name == name);
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    /// <summary>
    /// Mode and mass are ignored here and the force is added straight to velocity, whereas Unity's
    /// Impulse changes velocity by force divided by mass.
    /// </summary>
    public void AddForce(Vector2 force, ForceMode2D mode) => velocity += force;
}

public class Camera : Component
{
    public static Camera main;
    // One world unit to a pixel.
    public Vector3 ScreenToWorldPoint(Vector3 p) => transform.position + p;
}
