// Stand-in for the Unity engine (Transform): position, scale and a rotation about z, with no parents.
namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;

        public Vector3 localPosition
        {
            get => position;
            set => position = value;
        }

        // z is kept in 0..360.
        public Vector3 eulerAngles
        {
            get => rotation.eulerAngles;
            set => rotation.eulerAngles = value;
        }

        public void Rotate(Vector3 eulers)
        {
            Rotate(eulers.x, eulers.y, eulers.z);
        }

        public void Rotate(float x, float y, float z)
        {
            rotation.eulerAngles = new Vector3(0, 0, rotation.eulerAngles.z + z);
        }

        // In the object's own space, as Unity does by default: v is turned by the rotation first.
        public void Translate(Vector3 translation)
        {
            float angle = rotation.eulerAngles.z * Mathf.PI / 180f;
            float cos = Mathf.Cos(angle);
            float sin = Mathf.Sin(angle);
            position = new Vector3(
                position.x + translation.x * cos - translation.y * sin,
                position.y + translation.x * sin + translation.y * cos,
                position.z + translation.z);
        }
    }
}
