// Stand-in for the Unity engine, not the engine itself: plain 2D physics, rendering, animation and
// sound components. Nothing is drawn or heard, and the host sends the collisions.
using System.Linq;

namespace UnityEngine
{
    public enum RigidbodyType2D { Dynamic, Kinematic, Static }

    /// <summary>A Dynamic body moves by its velocity and falls under gravity each frame.</summary>
    public class Rigidbody2D : Component
    {
        public RigidbodyType2D bodyType = RigidbodyType2D.Dynamic;
        public Vector2 velocity;
        public float angularVelocity;
        public float mass = 1;

        /// <summary>The force acts for one physics step of 0.02 s.</summary>
        public void AddForce(Vector2 force)
        {
            velocity = (Vector3)velocity + (Vector3)force * 0.02f / mass;
        }
    }

    public class CircleCollider2D : Behaviour
    {
        public float radius = 0.5f;
    }

    public class SpringJoint2D : Behaviour
    {
    }

    public class Collision2D
    {
        public GameObject gameObject { get; private set; }

        public Collision2D(GameObject other)
        {
            gameObject = other;
        }
    }

    public class LineRenderer : Behaviour
    {
        Vector3[] positions = new Vector3[2];

        public void SetPosition(int index, Vector3 position)
        {
            positions[index] = position;
        }

        public Vector3 GetPosition(int index)
        {
            return positions[index];
        }
    }

    public class TrailRenderer : Behaviour
    {
    }

    /// <summary>A screen point is the same point in the world.</summary>
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get { return Host.objects.Where(o => o.active).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); }
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public class Animator : Behaviour
    {
        public string state;

        public void Play(string stateName, int layer, float normalizedTime)
        {
            state = stateName;
        }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }
}
