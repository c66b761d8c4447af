// Stand-in for the Unity engine's Screen (size and dpi set by the host).
namespace UnityEngine
{
    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
        public static float dpi { get; set; } = 320f;
    }
}
