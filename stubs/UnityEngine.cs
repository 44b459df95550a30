// Stand-in for the Unity engine: only the members the plugin uses.
using System;
using N = System.Numerics;

namespace UnityEngine
{
    public class MonoBehaviour { }

    public class Transform
    {
        public Quaternion localRotation = Quaternion.Euler(0f, 0f, 0f);
    }

    /// <summary>
    /// Unlike Unity, where Time.deltaTime is a read-only property the engine fills, this stub
    /// returns whatever callers write into it.
    /// </summary>
    public static class Time
    {
        // Set by the host each frame.
        public static float deltaTime;
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Quaternion
    {
        private const float Deg2Rad = MathF.PI / 180f;
        public readonly N.Quaternion Value;

        private Quaternion(N.Quaternion value) => Value = value;

        public static Quaternion Euler(float x, float y, float z) =>
            new Quaternion(N.Quaternion.CreateFromYawPitchRoll(y * Deg2Rad, x * Deg2Rad, z * Deg2Rad));

        public static Quaternion RotateTowards(Quaternion from, Quaternion to, float maxDegreesDelta)
        {
            float angle = 2f * MathF.Acos(Math.Min(1f, Math.Abs(N.Quaternion.Dot(from.Value, to.Value)))) / Deg2Rad;
            return angle <= maxDegreesDelta ? to : new Quaternion(N.Quaternion.Slerp(from.Value, to.Value, maxDegreesDelta / angle));
        }

        public static bool operator ==(Quaternion a, Quaternion b) => N.Quaternion.Dot(a.Value, b.Value) > 1f - 1e-6f;

        public static bool operator !=(Quaternion a, Quaternion b) => !(a == b);
    }
}
