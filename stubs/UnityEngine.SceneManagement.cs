// Stand-in for Unity's scene manager: scenes are not written, the host builds each one on sceneLoaded.
using System;
using System.Linq;

namespace UnityEngine.SceneManagement;

public struct Scene
{
    public int buildIndex { get; internal set; }
}

public static class SceneManager
{
    static Scene active;

    public static event Action<Scene> sceneLoaded;

    public static Scene GetActiveScene() => active;

    /// <summary>
    /// Destroys every object not kept by DontDestroyOnLoad, then lets the host build the new scene.
    /// </summary>
    public static void LoadScene(int sceneBuildIndex)
    {
        foreach (GameObject g in GameObject.live.Where(g => g.transform.parent == null && !g.kept).ToArray())
        {
            Object.DestroyImmediate(g);
        }
        active = new Scene { buildIndex = sceneBuildIndex };
        sceneLoaded?.Invoke(active);
    }

    internal static void Reset()
    {
        active = default;
        sceneLoaded = null;
    }
}
