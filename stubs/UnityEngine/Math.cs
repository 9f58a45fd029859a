// Stand-in for the Unity engine (Vector2, Vector3, Quaternion, Mathf, Random): every rotation here is about z.
using System;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);

    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Quaternion
    {
        float z_angle;

        public static Quaternion identity => new Quaternion();

        public Vector3 eulerAngles
        {
            get => new Vector3(0, 0, z_angle);
            set
            {
                float z = value.z % 360f;
                if (z < 0) z += 360f;
                z_angle = z >= 360f ? 0 : z;
            }
        }
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;

        public static float Sin(float f) => (float)Math.Sin(f);

        public static float Cos(float f) => (float)Math.Cos(f);

        public static float Atan2(float y, float x) => (float)Math.Atan2(y, x);
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        // The top is excluded.
        public static int Range(int min, int max) => max <= min ? min : generator.Next(min, max);

        /// <summary>
        /// NextDouble stays below 1, so this never returns max, unlike Unity, whose float Range can
        /// return max.
        /// </summary>
        public static float Range(float min, float max) => min + (float)generator.NextDouble() * (max - min);
    }
}
