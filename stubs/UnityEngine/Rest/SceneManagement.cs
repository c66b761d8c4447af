// Stand-in for the Unity engine's UnityEngine.SceneManagement namespace, which src only imports.
namespace UnityEngine.SceneManagement
{
    // Placeholder so the namespace exists; scenes are loaded through Application.LoadLevel.
    public static class SceneManager
    {
    }
}
