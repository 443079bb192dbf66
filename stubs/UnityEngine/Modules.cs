// A stand-in for the Unity engine: input, time, cursor, physics queries, log and quitting.
namespace UnityEngine;

public enum KeyCode { P }

public enum CursorLockMode { None, Locked }

public enum QueryTriggerInteraction { Ignore }

public static class Input
{
    // What the host says is pressed down, and the axes held, in this frame.
    public static HashSet<string> down = new();
    public static Dictionary<string, float> axes = new();

    public static bool GetKeyDown(string name) => down.Contains(name);

    public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLower());

    public static bool GetMouseButtonDown(int button) => GetKeyDown("mouse " + button);

    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Time
{
    public static float timeScale = 1;
}

public static class Cursor
{
    public static CursorLockMode lockState;
    public static bool visible = true;
}

public struct LayerMask
{
    public int value;

    public static implicit operator LayerMask(int value) => new LayerMask { value = value };
}

public static class Physics
{
    public static bool CheckSphere(Vector3 position, float radius, LayerMask layerMask, QueryTriggerInteraction queryTriggerInteraction)
    {
        return Engine.All<BoxCollider>().Any(c =>
        {
            var d = c.transform.position - position;
            var outside = new Vector3(Math.Max(Math.Abs(d.x) - c.size.x / 2, 0), Math.Max(Math.Abs(d.y) - c.size.y / 2, 0), Math.Max(Math.Abs(d.z) - c.size.z / 2, 0));
            return (layerMask.value >> c.gameObject.layer & 1) != 0 && outside.magnitude <= radius;
        });
    }
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class Application
{
    public static event Action quitting;

    public static void Quit() => quitting?.Invoke();
}
