// Plain stand-in for the game engine: a 2D transform, rotations are about z only.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        /// <summary>
        /// Scale is stored but never applied to position. Unity scales children by their parent.
        /// </summary>
        public Vector3 localScale = new Vector3(1, 1, 1);

        float angle => (parentTransform == null ? 0 : parentTransform.angle) + localRotation.angle;

        // World = the parent's world position plus the local offset turned by the parent's rotation
        public Vector3 position
        {
            get { return parentTransform == null ? localPosition : parentTransform.position + Turn(localPosition, parentTransform.angle); }
            set { localPosition = parentTransform == null ? value : Turn(value - parentTransform.position, -parentTransform.angle); }
        }

        public Vector3 up => Turn(Vector3.up, angle);

        // Setting the parent keeps the world pose
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                float worldAngle = angle;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = world;
                localRotation = Quaternion.Euler(0, 0, worldAngle - (value == null ? 0 : value.angle));
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void Rotate(Vector3 eulers)
        {
            localRotation = Quaternion.Euler(0, 0, localRotation.angle + eulers.z);
        }

        static Vector3 Turn(Vector3 v, float degrees)
        {
            float r = degrees * (float)System.Math.PI / 180;
            float cos = (float)System.Math.Cos(r);
            float sin = (float)System.Math.Sin(r);
            return new Vector3(v.x * cos - v.y * sin, v.x * sin + v.y * cos, v.z);
        }
    }

    public struct Quaternion
    {
        internal float angle;

        public static Quaternion identity => new Quaternion();

        public Vector3 eulerAngles => new Vector3(0, 0, (angle % 360 + 360) % 360);

        /// <summary>
        /// Only z is kept, and x and y are ignored. Unity's Quaternion is a full 3D rotation.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion { angle = z };
        }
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

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 up => new Vector3(0, 1, 0);

        public Vector3 normalized
        {
            get
            {
                float length = (float)System.Math.Sqrt(x * x + y * y + z * z);
                return length > 1e-5f ? this * (1 / length) : zero;
            }
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = System.Math.Clamp(t, 0, 1);
            return a + (b - a) * t;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public Vector2 normalized => ((Vector3)this).normalized;

        public static float Distance(Vector2 a, Vector2 b)
        {
            return (float)System.Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y));
        }

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public static class Mathf
    {
        public static float Sin(float f) => (float)System.Math.Sin(f);
        public static float Abs(float f) => System.Math.Abs(f);
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static float Range(float min, float max)
        {
            // NextDouble is below 1, so max is never returned. Unity's float Range includes max.
            return min + (float)random.NextDouble() * (max - min);
        }
    }
}
