// A plain stand-in for the Unity engine, written from how src/ calls it; not the engine.
namespace UnityEngine
{
    public static class Physics2D
    {
        public static Vector2 gravity = new Vector2(0f, -9.81f);
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float angularVelocity;
        public float mass = 1f;
        public float gravityScale = 1f;
        internal Vector2 force;

        // The force acts in the next physics step, then is cleared.
        public void AddForce(Vector2 force) => this.force += force;
    }

    public enum ForceMode { Force }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float mass = 1f;

        // ForceMode.Force: the push of one physics step.
        public void AddForce(Vector3 force, ForceMode mode) => velocity += force / mass * Host.FixedStep;
    }

    public class Collider2D : Behaviour
    {
        public bool isTrigger;
        public Vector2 size;
        public Bounds bounds => new Bounds(transform.position, new Vector3(size.x, size.y, 0f));
    }

    public class Collider : Component
    {
        public Vector3 size;
        public Bounds bounds => new Bounds(transform.position, size);
    }

    public struct Bounds
    {
        public Vector3 center, size;
        public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }
        public Vector3 min => center - size * 0.5f;
        public Vector3 max => center + size * 0.5f;
    }
}
