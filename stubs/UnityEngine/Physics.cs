// Stand-in for the Unity engine, not the engine: every collider is a box along the world axes,
// and a ray meets the nearest box it enters, as far as the game's scripts use physics.
using System;

namespace UnityEngine
{
    public class Collider : Behaviour
    {
        public bool isTrigger;
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);

        Vector3 Min => transform.position + center - size * 0.5f;
        Vector3 Max => transform.position + center + size * 0.5f;

        internal bool Overlaps(Collider other)
        {
            Vector3 min = Min, max = Max, otherMin = other.Min, otherMax = other.Max;
            return min.x <= otherMax.x && otherMin.x <= max.x && min.y <= otherMax.y && otherMin.y <= max.y && min.z <= otherMax.z && otherMin.z <= max.z;
        }

        /// <summary>The distance at which the ray enters the box; a ray that starts inside meets nothing.</summary>
        internal float? Hit(Vector3 origin, Vector3 direction)
        {
            Vector3 min = Min, max = Max;
            float near = float.NegativeInfinity, far = float.PositiveInfinity;
            for (int i = 0; i < 3; i++)
            {
                if (direction[i] == 0)
                {
                    if (origin[i] < min[i] || origin[i] > max[i])
                    {
                        return null;
                    }
                    continue;
                }
                float t1 = (min[i] - origin[i]) / direction[i], t2 = (max[i] - origin[i]) / direction[i];
                near = Math.Max(near, Math.Min(t1, t2));
                far = Math.Min(far, Math.Max(t1, t2));
            }
            return near <= far && near >= 0 ? near : null;
        }
    }

    public class BoxCollider : Collider
    {
    }

    public class CapsuleCollider : Collider
    {
    }

    /// <summary>isGrounded and velocity are set by whoever plays the engine.</summary>
    public class CharacterController : Collider
    {
        public bool isGrounded;
        public Vector3 velocity;
    }

    public class ControllerColliderHit
    {
        public GameObject gameObject;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            return Raycast(ray.origin, ray.direction, out hitInfo, maxDistance, layerMask);
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = new RaycastHit();
            float nearest = maxDistance;
            Vector3 along = direction.normalized;
            foreach (Collider collider in World.Colliders())
            {
                float? distance = (layerMask & (1 << collider.gameObject.layer)) != 0 ? collider.Hit(origin, along) : null;
                if (distance <= nearest)
                {
                    nearest = distance.Value;
                    hitInfo.collider = collider;
                }
            }
            return hitInfo.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        /// <summary>The enabled camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject o in World.objects)
                {
                    Camera camera = o.GetComponent<Camera>();
                    if (o.active && o.tag == "MainCamera" && camera != null && camera.enabled)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        /// <summary>From the camera through that point of a square view of its field of view.</summary>
        public Ray ViewportPointToRay(Vector3 position)
        {
            float half = (float)Math.Tan(fieldOfView * Math.PI / 360);
            return new Ray(transform.position, transform.rotation * new Vector3((2 * position.x - 1) * half, (2 * position.y - 1) * half, 1));
        }
    }
}
