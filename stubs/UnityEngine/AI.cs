// A stand-in for the Unity engine: a nav-mesh agent that walks straight along the ground.
namespace UnityEngine.AI;

public class NavMeshAgent : Component
{
    public float speed;
    public float stoppingDistance;
    Vector3 destination;

    public void SetDestination(Vector3 target) => destination = target;

    internal void Move(float seconds)
    {
        var d = destination - transform.position;
        d.y = 0;
        var left = d.magnitude - stoppingDistance;
        if (left > 0)
        {
            transform.position += d.normalized * Math.Min(speed * seconds, left);
        }
    }
}
