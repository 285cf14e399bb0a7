// Stand-in for the Unity engine, written for this project from its callers; not Unity's code.
// What a renderer would draw; nothing is drawn here.
namespace UnityEngine
{
    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red => new Color(1, 0, 0, 1);
        public static Color white => new Color(1, 1, 1, 1);
        /// <summary>
        /// This compares exactly; Unity's Color equality allows tiny differences.
        /// </summary>
        public static bool operator ==(Color left, Color right) => (left.r, left.g, left.b, left.a) == (right.r, right.g, right.b, right.a);
        public static bool operator !=(Color left, Color right) => !(left == right);
        public override bool Equals(object other) => other is Color color && this == color;
        public override int GetHashCode() => (r, g, b, a).GetHashCode();
    }

    public class Material
    {
        public Color color;
    }

    public class Renderer : Component
    {
        public Material material;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
