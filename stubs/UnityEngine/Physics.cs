// Stands in for the Unity engine's 2D body and vector types: forces add up, nothing moves.
namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        public Vector2 AppliedForce { get; private set; }

        public float AppliedTorque { get; private set; }

        public void AddForce(Vector2 force)
        {
            AppliedForce = AppliedForce + force;
        }

        public void AddTorque(float torque)
        {
            AppliedTorque += torque;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 up
        {
            get { return new Vector2(0, 1); }
        }

        public static Vector2 operator +(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x + b.x, a.y + b.y);
        }

        public static Vector2 operator *(Vector2 a, float d)
        {
            return new Vector2(a.x * d, a.y * d);
        }

        /// <summary>
        /// Unity prints each part with a fixed number of decimals; this stub uses plain float
        /// formatting, so a force prints as (0, 600).
        /// </summary>
        public override string ToString()
        {
            return "(" + x + ", " + y + ")";
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public static class Random
    {
        private static readonly System.Random random = new System.Random();

        /// <summary>
        /// A value from min to max, both ends included.
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * random.Next(int.MaxValue) / (float)(int.MaxValue - 1);
        }
    }

    public static class Mathf
    {
        public static int CeilToInt(float f)
        {
            return (int)System.Math.Ceiling(f);
        }
    }
}
