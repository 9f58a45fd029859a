// Stand-in for the Unity engine (Rigidbody2D, Collider2D): bodies move by velocity / 60 each frame;
// a collider is a circle, and the frame loop sends OnTriggerEnter2D when two start to overlap.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;

        public Vector2 position
        {
            get => transform.position;
            set => transform.position = value;
        }
    }

    public class Collider2D : Component
    {
        public float radius = 0.5f;
    }
}
