// A plain stand-in for the Unity engine, written from how src/ calls it; not the engine.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    // Loads happen at the end of the frame, against the build order that the host supplies.
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Host.pendingLoad = sceneBuildIndex;
        public static void LoadScene(string sceneName) => Host.pendingLoad = Host.IndexOf(sceneName);
        public static Scene GetActiveScene() => new Scene { name = Host.scenes[Host.activeScene].name, buildIndex = Host.activeScene };
    }
}
