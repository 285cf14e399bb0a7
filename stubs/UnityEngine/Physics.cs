// Stand-in for the Unity engine, written for this project from its callers; not Unity's code.
// Rays cast against the boxes in the scene.
using System;

namespace UnityEngine
{
    public static class Mathf
    {
        public const float Infinity = float.PositiveInfinity;
    }

    public struct Ray
    {
        public Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction * (1 / MathF.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z));
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point;
        public Transform transform => collider.transform;
    }

    public class Collider : Component { }

    // A unit cube centred on its transform's position.
    public class BoxCollider : Collider
    {
        // Whether the ray enters the box, and how far along it.
        internal bool Enter(Ray ray, out float distance)
        {
            float near = 0, far = float.PositiveInfinity;
            Slab(ray.origin.x, ray.direction.x, transform.position.x, ref near, ref far);
            Slab(ray.origin.y, ray.direction.y, transform.position.y, ref near, ref far);
            Slab(ray.origin.z, ray.direction.z, transform.position.z, ref near, ref far);
            distance = near;
            // A ray that starts inside a box hits it at distance 0 here; Unity's Physics.Raycast
            // does not report colliders containing the origin.
            return near <= far;
        }

        static void Slab(float origin, float direction, float centre, ref float near, ref float far)
        {
            float a = (centre - 0.5f - origin) / direction, b = (centre + 0.5f - origin) / direction;
            near = Math.Max(near, Math.Min(a, b));
            far = Math.Min(far, Math.Max(a, b));
        }
    }

    public static class Physics
    {
        // The nearest box that the ray enters within maxDistance.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            foreach (var box in Engine.Components<BoxCollider>())
            {
                if (box.Enter(ray, out float distance) && distance <= maxDistance)
                {
                    maxDistance = distance;
                    hitInfo = new RaycastHit { collider = box, point = ray.origin + ray.direction * distance };
                }
            }
            return hitInfo.collider != null;
        }
    }
}
