// Stands in for Unity's engine API: Screen (its size is set by the host).
namespace UnityEngine
{
    public static class Screen
    {
        static int s_width = 1024, s_height = 768;

        public static int width { get { return s_width; } }
        public static int height { get { return s_height; } }
        public static float dpi { get { return 96f; } }

        internal static void SetSize(int w, int h) { s_width = w; s_height = h; }
    }
}
