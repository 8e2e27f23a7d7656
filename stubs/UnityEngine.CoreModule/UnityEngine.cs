// Stand-in for the engine's UnityEngine.CoreModule assembly: only the members that the mod calls.
using System.Threading;

namespace UnityEngine
{
    public class Object
    {
        private static int lastInstanceId;
        private readonly int instanceId = Interlocked.Increment(ref lastInstanceId);

        /// <summary>
        /// An id unique to each object made in this run.
        /// </summary>
        public int GetInstanceID() { return instanceId; }
    }

    public class MonoBehaviour : Object { }

    public sealed class GameObject : Object { }

    public static class Mathf
    {
        public static float Clamp01(float value) { return value < 0f ? 0f : value > 1f ? 1f : value; }

        public static float Lerp(float a, float b, float t) { return a + (b - a) * Clamp01(t); }
    }
}
