// A stand-in for the Unity engine: the host's frame loop, scene switch and physics step.
namespace UnityEngine;

public static class Engine
{
    public static List<GameObject> objects = new();
    // The host builds the scene of this name.
    public static Action<string> build;
    public static string scene;
    internal static string next;
    internal static List<GameObject> destroyed = new();
    static HashSet<(BoxCollider, BoxCollider)> contacts = new();

    // One frame: a scene loaded before it, Start, Update, then, while time runs, FixedUpdate and a 0.02 s physics step.
    public static void Frame()
    {
        if (next != null)
        {
            objects.Clear();
            contacts.Clear();
            scene = next;
            next = null;
            build(scene);
        }
        var live = All<MonoBehaviour>();
        foreach (var b in live.Where(b => !b.started))
        {
            b.started = true;
            b.Send("Start");
        }
        live.ForEach(b => b.Send("Update"));
        if (Time.timeScale > 0)
        {
            All<MonoBehaviour>().ForEach(b => b.Send("FixedUpdate"));
            Step();
        }
        objects.RemoveAll(destroyed.Contains);
        destroyed.Clear();
    }

    internal static List<T> All<T>() => objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToList();

    static void Step()
    {
        var bodies = All<Rigidbody>();
        var boxes = All<BoxCollider>();
        foreach (var b in bodies)
        {
            b.velocity += b.force * (0.02f / b.mass);
            b.velocity.y -= b.useGravity ? 9.81f * 0.02f : 0;
            b.velocity *= Math.Max(0, 1 - b.drag * 0.02f);
            b.force = Vector3.zero;
        }
        // Sub-steps of 1 ms, so that a bullet can't pass through an enemy between two of them.
        for (int i = 0; i < 20; i++)
        {
            All<AI.NavMeshAgent>().ForEach(a => a.Move(0.001f));
            foreach (var b in bodies)
            {
                b.transform.position += b.velocity * 0.001f;
                var box = b.GetComponent<BoxCollider>();
                foreach (var c in boxes)
                {
                    // A body lands on a collider without a body of its own.
                    var p = b.transform.position;
                    float top = c.transform.position.y + c.size.y / 2;
                    if (c.GetComponent<Rigidbody>() == null && p.y > top && box.Touches(c))
                    {
                        b.transform.position = new Vector3(p.x, top + box.size.y / 2, p.z);
                        b.velocity.y = Math.Max(b.velocity.y, 0);
                    }
                }
            }
            var now = new HashSet<(BoxCollider, BoxCollider)>();
            foreach (var a in boxes)
            {
                foreach (var c in boxes)
                {
                    if (a != c && (a.GetComponent<Rigidbody>() ?? c.GetComponent<Rigidbody>()) != null && a.Touches(c) && now.Add((a, c)) && !contacts.Contains((a, c)))
                    {
                        a.gameObject.Send("OnCollisionEnter", new Collision { gameObject = c.gameObject });
                    }
                }
            }
            contacts = now;
        }
    }
}
