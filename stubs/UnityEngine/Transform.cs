// Stand-in for the Unity engine, written for this project from its callers; not Unity's code.
// Position and rotation; the rotation is kept as a unit quaternion (w, x, y, z).
using System;

namespace UnityEngine
{
    public enum Space { Self }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => FormattableString.Invariant($"({x:0.0}, {y:0.0}, {z:0.0})");
    }

    public class Transform : Component
    {
        public Vector3 position;
        (double w, double x, double y, double z) rotation = (1, 0, 0, 0);

        // Turns by the given degrees in the object's own axes: rotation = rotation * Euler(x, y, z).
        public void Rotate(float xAngle, float yAngle, float zAngle, Space relativeTo) =>
            rotation = Multiply(rotation, Euler(xAngle, yAngle, zAngle));

        // Degrees in [0, 360); turning about z comes first, then x, then y.
        public Vector3 localEulerAngles
        {
            get
            {
                var (w, x, y, z) = rotation;
                return new Vector3(
                    Degrees(Math.Asin(Math.Clamp(-2 * (y * z - w * x), -1, 1))),
                    Degrees(Math.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
                    Degrees(Math.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
            }
            set => rotation = Euler(value.x, value.y, value.z);
        }

        // The rotation applied to (0, 0, 1).
        public Vector3 forward
        {
            get
            {
                var (w, x, y, z) = rotation;
                return new Vector3((float)(2 * (x * z + w * y)), (float)(2 * (y * z - w * x)), (float)(1 - 2 * (x * x + y * y)));
            }
        }

        static float Degrees(double radians)
        {
            float degrees = (float)(radians * 180 / Math.PI);
            return (degrees % 360 + 360) % 360;
        }

        static (double, double, double, double) Euler(double x, double y, double z)
        {
            double h = Math.PI / 360;
            var turnX = (Math.Cos(x * h), Math.Sin(x * h), 0.0, 0.0);
            var turnY = (Math.Cos(y * h), 0.0, Math.Sin(y * h), 0.0);
            var turnZ = (Math.Cos(z * h), 0.0, 0.0, Math.Sin(z * h));
            return Multiply(Multiply(turnY, turnX), turnZ);
        }

        static (double, double, double, double) Multiply((double w, double x, double y, double z) a, (double w, double x, double y, double z) b) => (
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z,
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
            a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w);
    }
}
