// Stand-in for Unity: the members the scripts call, a frame loop and box physics.
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
}

public struct Quaternion { public static Quaternion identity; }

public record struct Rect(float x, float y, float width, float height);

public enum ForceMode { Force, VelocityChange }

public class GUISkin { }

public class Object
{
    public string name;

    /// <summary>
    /// Unlike Unity, which copies the original's components, this makes a bare object with only a
    /// Transform, named after the original plus "(Clone)".
    /// </summary>
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
        new GameObject(original.name + "(Clone)") { transform = { position = position } };
}

public class GameObject : Object
{
    public static List<GameObject> scene = new();
    public List<Component> components = new();
    public string tag;
    public Transform transform;

    public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); scene.Add(this); }

    public T AddComponent<T>() where T : Component, new() { var component = new T { gameObject = this }; components.Add(component); return component; }

    /// <summary>
    /// Finds only non-public methods, while Unity also calls public ones; with no receiver it does
    /// nothing, where Unity's default logs an error.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (var behaviour in components.OfType<MonoBehaviour>().Where(b => b.enabled))
            behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(behaviour, value == null ? null : new[] { value });
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
}

public class Transform : Component
{
    public Vector3 position;
    public Vector3 localScale = new(1, 1, 1);
}

public class MonoBehaviour : Component { public bool enabled = true; }

public class Collider : Component { public bool isTrigger; }

public record Collision(Collider collider);

public class Rigidbody : Component
{
    public Vector3 velocity;

    public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) =>
        velocity = velocity + new Vector3(x, y, z) * (mode == ForceMode.Force ? Time.deltaTime : 1);
}

/// <summary>
/// Fixed at 0.02 every frame, while Unity's deltaTime in Update tracks real frame time.
/// </summary>
public static class Time { public static float deltaTime = 0.02f; }

public static class Screen { public static int width = 1024, height = 768; }

public static class Input { public static string held; public static bool GetKey(string name) => name == held; }

public static class Application
{
    public static bool quit;
    public static void Quit() => quit = true;
    public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(index);
}

public static class GUI
{
    public static GUISkin skin;
    public static string clicked;
    public static List<string> drawn = new();
    public static void Label(Rect position, string text) => drawn.Add("Label: " + text);
    public static void Box(Rect position, string text) => drawn.Add("Box: " + text);
    /// <summary>
    /// A button counts as pressed when its label equals the scripted click, not from mouse input as
    /// in Unity.
    /// </summary>
    public static bool Button(Rect position, string text) { drawn.Add("Button: " + text); return text == clicked; }
}

public static class Engine
{
    public static void Frame(string click)
    {
        Send("FixedUpdate");
        GameObject.scene.SelectMany(o => o.components.OfType<Rigidbody>()).ToList().ForEach(Step);
        Send("Update");
        foreach (var pass in new[] { click, null }) { GUI.clicked = pass; GUI.drawn.Clear(); Send("OnGUI"); }
    }

    static void Send(string methodName) => GameObject.scene.ToList().ForEach(o => o.SendMessage(methodName));

    static void Step(Rigidbody body)
    {
        var transform = body.transform;
        var start = transform.position;
        var colliders = GameObject.scene.Where(o => o != body.gameObject).SelectMany(o => o.components.OfType<Collider>()).ToList();
        if (!colliders.Any(c => !c.isTrigger && Overlaps(transform, start + new Vector3(0, -0.01f, 0), c.transform)))
            body.AddForce(0, -9.81f, 0);
        transform.position = start + body.velocity * Time.deltaTime;
        foreach (var collider in colliders.Where(c => Overlaps(transform, transform.position, c.transform) && !Overlaps(transform, start, c.transform)))
        {
            if (collider.isTrigger) body.gameObject.SendMessage("OnTriggerEnter", collider);
            else
            {
                transform.position = start;
                body.velocity = new();
                body.gameObject.SendMessage("OnCollisionEnter", new Collision(collider));
            }
        }
    }

    static bool Overlaps(Transform body, Vector3 position, Transform other) =>
        Math.Abs(position.x - other.position.x) * 2 < body.localScale.x + other.localScale.x
        && Math.Abs(position.y - other.position.y) * 2 < body.localScale.y + other.localScale.y
        && Math.Abs(position.z - other.position.z) * 2 < body.localScale.z + other.localScale.z;
}
