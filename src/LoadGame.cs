using UnityEngine.SceneManagement;

public class LoadGame
{
    /// <summary>
    /// 0-based scene index of the level being played, set by whatever loads a level.
    /// </summary>
    public static int curSceneIndex;

    /// <summary>
    /// True when the current scene is the last one in the build.
    /// </summary>
    public static bool IsMaxIndex()
    {
        return curSceneIndex >= SceneManager.sceneCountInBuildSettings - 1;
    }
}
