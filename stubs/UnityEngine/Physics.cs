// Stand-in for the Unity engine (not Unity itself): colliders, rays and the physics queries that the
// game's scripts make.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider : Behaviour
    {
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

        internal static void Step()
        {
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            return false;
        }
    }
}
