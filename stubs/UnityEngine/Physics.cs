// Stand-in for Unity's engine: 2D bodies and colliders. Engine.cs moves the bodies and finds the
// contacts each physics step.
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ForceMode2D { Force, Impulse }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
        public bool simulated = true;
        internal Vector2 force;

        // Mass is 1, so an impulse adds itself to the velocity.
        public void AddForce(Vector2 force, ForceMode2D mode = ForceMode2D.Force)
        {
            if (mode == ForceMode2D.Impulse) velocity += force;
            else this.force += force;
        }
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius = 0.5f;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;

        internal Collision2D(GameObject other)
        {
            gameObject = other;
        }
    }

    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0, -9.81f);
        internal static readonly HashSet<(int, int)> ignoredLayers = new HashSet<(int, int)>();

        public static void IgnoreLayerCollision(int layer1, int layer2)
        {
            ignoredLayers.Add((layer1, layer2));
            ignoredLayers.Add((layer2, layer1));
        }

        // Circles by radius, boxes by size, both centred on their object.
        internal static bool Overlap(Collider2D a, Collider2D b)
        {
            if (a is BoxCollider2D && b is CircleCollider2D) return Overlap(b, a);
            Vector2 pa = a.transform.position, pb = b.transform.position;
            if (a is CircleCollider2D ca && b is CircleCollider2D cb) return Vector2.Distance(pa, pb) < ca.radius + cb.radius;
            Vector2 hb = ((BoxCollider2D)b).size / 2;
            if (a is CircleCollider2D c)
            {
                Vector2 nearest = new Vector2(Mathf.Clamp(pa.x, pb.x - hb.x, pb.x + hb.x), Mathf.Clamp(pa.y, pb.y - hb.y, pb.y + hb.y));
                return Vector2.Distance(pa, nearest) < c.radius;
            }
            Vector2 ha = ((BoxCollider2D)a).size / 2;
            return System.Math.Abs(pa.x - pb.x) < ha.x + hb.x && System.Math.Abs(pa.y - pb.y) < ha.y + hb.y;
        }
    }
}
