// Stand-in for UnityEngine's physics: records only. Nothing is simulated; a ray going down hits the
// active colliders on its layers, each taken as flat ground at its object's height (the terrain);
// Rigidbody and CharacterController keep what is set.
using System.Linq;

namespace UnityEngine
{
    public struct LayerMask
    {
        int mask;

        public static implicit operator int(LayerMask m) { return m.mask; }

        public static implicit operator LayerMask(int m) { return new LayerMask { mask = m }; }
    }

    public struct RaycastHit
    {
        public float distance;
        public Collider collider;
    }

    public static class Physics
    {
        /// <summary>All layers but Ignore Raycast (2), as Unity's default.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            return Raycast(origin, direction, out hitInfo, maxDistance, ~(1 << 2));
        }

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
        {
            hitInfo = new RaycastHit();
            float down = -direction.normalized.y;
            if (down <= 0) return false;
            foreach (Collider c in EngineLoop.Live().Where(g => g.activeInHierarchy && (layerMask & (1 << g.layer)) != 0).SelectMany(g => g.GetComponents<Collider>()))
            {
                float distance = (origin.y - c.transform.position.y) / down;
                if (distance >= 0 && distance <= maxDistance && (hitInfo.collider == null || distance < hitInfo.distance))
                    hitInfo = new RaycastHit { distance = distance, collider = c };
            }
            return hitInfo.collider != null;
        }
    }

    public class Collider : Component { }

    public class CharacterController : Collider { }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool isKinematic;
        /// <summary>A body at rest sleeps until woken or pushed; nothing simulated here puts it back to sleep.</summary>
        bool awake;

        public void WakeUp() { awake = true; }

        /// <summary>A push (on a body of unit mass) away from the explosion for one physics step, weaker with distance; none beyond the radius.</summary>
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
        {
            Vector3 from = explosionPosition - Vector3.up * upwardsModifier;
            Vector3 away = transform.position - from;
            float distance = Vector3.Distance(transform.position, explosionPosition);
            if (explosionRadius > 0 && distance > explosionRadius) return;
            float falloff = explosionRadius > 0 ? 1f - distance / explosionRadius : 1f;
            awake = true;
            velocity = velocity + away.normalized * (explosionForce * falloff * Time.deltaTime);
        }
    }
}
