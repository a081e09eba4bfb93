// Stand-in for Unity's scene loading: the host builds the scene.
using System;

namespace UnityEngine.SceneManagement;

public struct Scene { public string name; }

public static class SceneManager
{
    private static Scene active;
    public static event Action<Scene> sceneLoaded;
    public static Scene GetActiveScene() => active;
    /// <summary>
    /// Loads at once; Unity finishes loading on the next frame.
    /// </summary>
    public static void LoadScene(string sceneName) => sceneLoaded(active = new Scene { name = sceneName });
}
