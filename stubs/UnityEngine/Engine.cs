// Stand-in for the Unity engine: the few engine types the game's scripts use. The host's part
// (example/) sets the platform and the scene count, as Unity would.
namespace UnityEngine
{
    public class MonoBehaviour
    {
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android
    }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static int sceneCountInBuildSettings { get; set; }
    }
}

namespace UnityEngine.UI
{
    public class Image
    {
        public float fillAmount;
    }

    public class Text
    {
        public string text;
    }
}
