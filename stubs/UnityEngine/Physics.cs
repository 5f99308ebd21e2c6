// Stand-in for the Unity engine's physics (not Unity itself): every collider is an axis-aligned box
// around its object's world position and acts as a trigger, since the game's scripts move their
// cars themselves. After each fixed step, pairs that start or stop overlapping are told with
// OnTriggerEnter and OnTriggerExit; Raycast finds the nearest box that a ray meets.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Behaviour
    {
        internal virtual Vector3 Center => transform.position;
        internal virtual Vector3 Size => Vector3.zero;
    }

    public class BoxCollider : Collider
    {
        public Vector3 center;
        public Vector3 size = Vector3.one;

        /// <summary>
        /// The box keeps world axes and its set size whatever the object's rotation and scale,
        /// unlike Unity, where a BoxCollider turns and scales with its transform.
        /// </summary>
        internal override Vector3 Center => transform.position + center;
        internal override Vector3 Size => size;
    }

    public struct Ray
    {
        public Vector3 origin;
        public Vector3 direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction.normalized;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public float distance;
        public Transform transform => collider?.transform;
    }

    public static class Physics
    {
        internal static readonly List<Collider> colliders = new List<Collider>();
        static List<(Collider, Collider)> touching = new List<(Collider, Collider)>();

        static bool Live(Collider c) => !c.destroyed && c.enabled && c.gameObject.activeInHierarchy;

        static Transform Root(Transform t) => t.parent == null ? t : Root(t.parent);

        static bool Overlap(Collider a, Collider b)
        {
            Vector3 d = a.Center - b.Center, s = a.Size + b.Size;
            return Math.Abs(d.x) * 2f < s.x && Math.Abs(d.y) * 2f < s.y && Math.Abs(d.z) * 2f < s.z;
        }

        static void Tell(Collider to, string message, Collider other)
        {
            foreach (Component c in to.gameObject.components.ToArray())
            {
                if (c is MonoBehaviour mb && !mb.destroyed)
                {
                    Engine.Send(mb, message, other);
                }
            }
        }

        /// <summary>Finds the pairs that began and ceased to overlap; boxes of one object tree never touch each other.</summary>
        internal static void Step()
        {
            // No Rigidbody is needed for a pair to be told, unlike Unity, which sends trigger
            // messages only when one of the two objects has one.
            var live = colliders.FindAll(Live);
            var roots = live.ConvertAll(c => Root(c.transform));
            var now = new List<(Collider, Collider)>();
            for (int i = 0; i < live.Count; i++)
            {
                for (int j = i + 1; j < live.Count; j++)
                {
                    if (roots[i] != roots[j] && Overlap(live[i], live[j]))
                    {
                        now.Add((live[i], live[j]));
                    }
                }
            }
            List<(Collider, Collider)> before = touching;
            touching = now;
            foreach ((Collider a, Collider b) in now)
            {
                if (!before.Contains((a, b)) && !before.Contains((b, a)))
                {
                    Tell(a, "OnTriggerEnter", b);
                    Tell(b, "OnTriggerEnter", a);
                }
            }
            foreach ((Collider a, Collider b) in before)
            {
                if (Live(a) && Live(b) && !now.Contains((a, b)) && !now.Contains((b, a)))
                {
                    Tell(a, "OnTriggerExit", b);
                    Tell(b, "OnTriggerExit", a);
                }
            }
        }

        internal static void Clear()
        {
            touching.Clear();
        }

        /// <summary>The nearest live box that the ray meets within maxDistance; boxes that hold the origin are passed by.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Vector3 dir = direction.normalized;
            float best = maxDistance;
            foreach (Collider c in colliders)
            {
                if (!Live(c))
                {
                    continue;
                }
                Vector3 min = c.Center - c.Size / 2f, max = c.Center + c.Size / 2f;
                float enter = 0f, exit = float.MaxValue;
                bool inside = true;
                for (int axis = 0; axis < 3; axis++)
                {
                    float o = axis == 0 ? origin.x : axis == 1 ? origin.y : origin.z;
                    float d = axis == 0 ? dir.x : axis == 1 ? dir.y : dir.z;
                    float lo = axis == 0 ? min.x : axis == 1 ? min.y : min.z;
                    float hi = axis == 0 ? max.x : axis == 1 ? max.y : max.z;
                    inside &= o >= lo && o <= hi;
                    if (Math.Abs(d) < 1e-7f)
                    {
                        if (o < lo || o > hi)
                        {
                            exit = -1f;
                        }
                        continue;
                    }
                    float t1 = (lo - o) / d, t2 = (hi - o) / d;
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (!inside && enter <= exit && enter <= best)
                {
                    best = enter;
                    hitInfo = new RaycastHit { collider = c, distance = enter, point = origin + dir * enter };
                }
            }
            return hitInfo.collider != null;
        }
    }
}
