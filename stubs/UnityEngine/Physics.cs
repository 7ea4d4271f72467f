// Stand-in for the Unity engine: sphere-collider physics (overlap, raycast, triggers), Camera and NavMeshAgent.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool isTrigger { get; set; }
        internal virtual float WorldRadius => 0;
        internal bool Live => !destroyed && go.activeInHierarchy;
    }

    public class SphereCollider : Collider
    {
        public float radius { get; set; } = 0.5f;
        // The radius times the x scale down the parent chain.
        internal override float WorldRadius => radius * Math.Abs(transform.lossyScale.x);
    }

    public class Rigidbody : Component
    {
        /// <summary>
        /// The empty body adds no force, unlike Unity, which pushes the body away from the
        /// explosion.
        /// </summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier) { }
    }

    public static class Physics
    {
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        static List<Collider> Live()
        {
            List<Collider> list = new List<Collider>();
            foreach (GameObject g in Engine.Objects())
                if (g.activeInHierarchy)
                    foreach (Component c in g.comps)
                        if (c is Collider col) list.Add(col);
            return list;
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius) => OverlapSphere(position, radius, ~0);
        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask)
        {
            List<Collider> hits = new List<Collider>();
            foreach (Collider c in Live())
                if ((layerMask & (1 << c.go.layer)) != 0 && Vector3.Distance(position, c.transform.position) <= radius + c.WorldRadius)
                    hits.Add(c);
            return hits.ToArray();
        }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float best = float.PositiveInfinity;
            foreach (Collider c in Live())
            {
                if ((layerMask & (1 << c.go.layer)) == 0) continue;
                // Nearest entry point of the ray into the sphere.
                Vector3 oc = ray.origin - c.transform.position;
                float r = c.WorldRadius, b = Vector3.Dot(oc, ray.direction), q = Vector3.Dot(oc, oc) - r * r;
                float disc = b * b - q;
                if (disc < 0) continue;
                float t = -b - MathF.Sqrt(disc);
                // A ray starting inside a sphere hits it at distance 0 here, while Unity's Raycast
                // does not detect a collider that contains the origin.
                if (t < 0) t = q <= 0 ? 0 : -b + MathF.Sqrt(disc);
                if (t < 0 || t > maxDistance || t >= best) continue;
                best = t;
                hitInfo = new RaycastHit { collider = c, distance = t, point = ray.origin + ray.direction * t };
            }
            return hitInfo.collider != null;
        }

        internal static void Reset() => touching = new HashSet<(Collider, Collider)>();

        // Trigger enter/exit between overlapping pairs where one is a trigger. A collider that is destroyed
        // or deactivated leaves without OnTriggerExit, as in Unity.
        internal static void CheckTriggers()
        {
            List<Collider> live = Live();
            HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < live.Count; i++)
                for (int j = i + 1; j < live.Count; j++)
                {
                    Collider a = live[i], b = live[j];
                    // No Rigidbody is needed for trigger messages here, unlike Unity, which needs
                    // one on at least one of the pair.
                    if (a.go == b.go || !a.isTrigger && !b.isTrigger) continue;
                    if (Vector3.Distance(a.transform.position, b.transform.position) < a.WorldRadius + b.WorldRadius) now.Add((a, b));
                }
            foreach ((Collider a, Collider b) in now)
                if (!touching.Contains((a, b))) Pair(a, b, "OnTriggerEnter");
            foreach ((Collider a, Collider b) in touching)
                if (!now.Contains((a, b)) && a.Live && b.Live) Pair(a, b, "OnTriggerExit");
            touching = now;
        }
        static void Pair(Collider a, Collider b, string message)
        {
            if (a.Live && b.Live) foreach (Component c in a.go.comps.ToArray()) Engine.Send(c, message, b);
            if (a.Live && b.Live) foreach (Component c in b.go.comps.ToArray()) Engine.Send(c, message, a);
        }
    }

    // A top-down camera: screen point (x, y) is the world point (x, z).
    public sealed class Camera : Behaviour
    {
        internal static Camera current;
        public static Camera main
        {
            get
            {
                if (current && current.go.activeInHierarchy && current.enabled) return current;
                // Any active camera is taken here, while Unity's Camera.main looks for an enabled
                // camera tagged MainCamera.
                current = Object.FindObjectOfType<Camera>();
                return current;
            }
        }
        public Ray ScreenPointToRay(Vector3 pos) => new Ray(new Vector3(pos.x, 1000, pos.y), Vector3.down);
    }
}

namespace UnityEngine.AI
{
    // Walks its transform straight to the destination at speed (game time), unless stopped.
    public sealed class NavMeshAgent : Behaviour
    {
        Vector3 destination;
        bool hasPath;
        public bool isStopped { get; set; }
        public float speed { get; set; } = 3.5f;
        public float angularSpeed { get; set; } = 120;
        public float acceleration { get; set; } = 8;
        public bool SetDestination(Vector3 target) { destination = target; hasPath = true; return true; }

        internal static void StepAll(GameObject[] objects)
        {
            foreach (GameObject g in objects)
                if (g.activeInHierarchy && g.GetComponent<NavMeshAgent>() is NavMeshAgent a && a.enabled && a.hasPath && !a.isStopped)
                    g.transform.position = Vector3.MoveTowards(g.transform.position, a.destination, a.speed * Time.deltaTime);
        }
    }
}
