// A stand-in for the Unity engine's scene management: the host fills the scene builders, in build order.

namespace UnityEngine.SceneManagement;

public struct Scene { public int buildIndex; }

public static class SceneManager
{
    public static Action[] scenes = [];
    static int active;

    public static Scene GetActiveScene() => new() { buildIndex = active };

    // An index with no scene fails.
    public static void LoadScene(int buildIndex)
    {
        var build = scenes[buildIndex];
        GameObject.scene.Clear();
        active = buildIndex;
        build();
    }
}
