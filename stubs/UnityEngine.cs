// A plain stand-in for the Unity engine, which is not rebuilt: only the members that the scripts in
// src/ and the start call, computing from their inputs. Nothing is drawn or simulated.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 zero => new();
    public static Vector3 up => new Vector3(0, 1, 0);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
    public static bool operator ==(Vector3 a, Vector3 b) => (a.x, a.y, a.z) == (b.x, b.y, b.z);
    public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);
    public static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
    public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt(Dot(a - b, a - b));
    public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * t;
    public Vector3 normalized => this * (1 / MathF.Sqrt(Dot(this, this)));
    public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
}

public struct Quaternion { public static Quaternion identity; }

public struct Ray { public Vector3 origin, direction; }

public struct RaycastHit { public Collider collider; public Vector3 point; }

public struct LayerMask
{
    public int value;
    public static implicit operator LayerMask(int value) => new LayerMask { value = value };
}

public enum TouchPhase { Began, Moved, Stationary, Ended }

public struct Touch { public int fingerId; public Vector3 position; public TouchPhase phase; }

// The device as the start sets it for one frame.
public static class Input
{
    public static Touch[] touches = [];
    public static Vector3 mousePosition;
    public static bool mouseDown;
    public static int touchCount => touches.Length;
    public static Touch GetTouch(int index) => touches[index];
    public static bool GetMouseButtonDown(int button) => button == 0 && mouseDown;
}

public class Transform
{
    public Vector3 position, forward;
    public void LookAt(Vector3 target) => forward = (target - position).normalized;
}

public class GameObject
{
    public static List<GameObject> scene = [];
    public int layer;
    public Transform transform = new Transform();
    internal List<Component> components = [];
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }
    public void SendMessage(string method) =>
        components.ForEach(c => c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, null));
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    // Copies the prefab's layer and components into a new object of the scene.
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject { layer = original.layer };
        copy.transform.position = position;
        copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        copy.components.ForEach(c => c.gameObject = copy);
        GameObject.scene.Add(copy);
        return copy;
    }
}

public class MonoBehaviour : Component { }

// A sphere of this radius around its object.
public class Collider : Component
{
    public float radius = 1;
    public static implicit operator bool(Collider collider) => collider != null;
}

// Adds up the forces it is given; nothing moves.
public class Rigidbody : Component
{
    public Vector3 force;
    public void AddForce(Vector3 add) => force = force + add;
}

public class LineRenderer : Component
{
    public Vector3[] positions = new Vector3[2];
    public void SetPosition(int index, Vector3 position) => positions[index] = position;
}

// Looks along +z from its position; 100 pixels of the screen make one unit.
public class Camera : Component
{
    public Ray ScreenPointToRay(Vector3 point) =>
        new Ray { origin = transform.position + new Vector3(point.x, point.y, 0) * 0.01f, direction = new Vector3(0, 0, 1) };
}

public static class Physics
{
    // The nearest collider, on a layer of the mask, that the ray meets within maxDistance (a miss: t is NaN).
    public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance, LayerMask layerMask)
    {
        hit = default;
        var nearest = maxDistance;
        foreach (var go in GameObject.scene)
        {
            var c = go.GetComponent<Collider>();
            var o = ray.origin - go.transform.position;
            float b = Vector3.Dot(o, ray.direction), t = c ? -b - MathF.Sqrt(b * b - Vector3.Dot(o, o) + c.radius * c.radius) : float.NaN;
            if ((layerMask.value >> go.layer & 1) == 1 && t >= 0 && t <= nearest)
                (nearest, hit) = (t, new RaycastHit { collider = c, point = ray.origin + ray.direction * t });
        }
        return hit.collider;
    }
}
