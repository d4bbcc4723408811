// A stand-in for the Unity engine: bodies, colliders and rays. Collisions are not simulated:
// whoever plays the physics' part calls OnTriggerEnter or OnCollisionEnter on the scripts.
using System;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Force, VelocityChange }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        public bool freezeRotation;

        // A body of mass 1: a force acts over the frame, a velocity change at once.
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (!isKinematic)
                velocity = velocity + (mode == ForceMode.Force ? force * Time.deltaTime : force);
        }

        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) => AddForce(new Vector3(x, y, z), mode);
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class SphereCollider : Collider
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class CharacterController : Collider
    {
        public void Move(Vector3 motion) => transform.position = transform.position + motion;
    }

    public class Collision
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public struct RaycastHit
    {
        public Collider collider;
        public float distance;
    }

    public static class Physics
    {
        // Each enabled collider is the box of its transform's position and localScale; the nearest is hit.
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit { distance = maxDistance };
            var d = direction * (1 / direction.magnitude);
            foreach (var collider in Host.objects.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<Collider>()))
            {
                float distance = Distance(origin, d, collider.transform);
                if (collider.enabled && distance >= 0 && distance <= hitInfo.distance)
                    hitInfo = new RaycastHit { collider = collider, distance = distance };
            }
            return hitInfo.collider != null;
        }

        // Where the ray enters the box, or -1 where it misses it or starts inside it.
        static float Distance(Vector3 origin, Vector3 d, Transform box)
        {
            float enter = 0, exit = float.PositiveInfinity;
            float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z };
            float[] c = { box.position.x, box.position.y, box.position.z };
            float[] half = { box.localScale.x / 2, box.localScale.y / 2, box.localScale.z / 2 };
            bool inside = true;
            for (int i = 0; i < 3; i++)
            {
                inside &= Math.Abs(o[i] - c[i]) < half[i];
                if (dir[i] == 0)
                {
                    if (Math.Abs(o[i] - c[i]) > half[i])
                        return -1;
                    continue;
                }
                float t1 = (c[i] - half[i] - o[i]) / dir[i], t2 = (c[i] + half[i] - o[i]) / dir[i];
                enter = Math.Max(enter, Math.Min(t1, t2));
                exit = Math.Min(exit, Math.Max(t1, t2));
            }
            return inside || enter > exit ? -1 : enter;
        }
    }
}
