// Stand-in for the Unity engine's scene loading.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static Dictionary<string, System.Action> scenes = new();
    /// <summary>
    /// An unknown name throws at the next frame here; Unity logs an error instead.
    /// </summary>
    public static void LoadScene(string sceneName) => Engine.nextScene = sceneName;
}
