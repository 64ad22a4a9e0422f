// Stand-in for the Unity engine's scene manager, not the engine itself: loads scenes of the host's
// build list by index or name and tells the loaded one.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }

        public GameObject[] GetRootGameObjects() => Engine.roots.ToArray();
    }

    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex) => Engine.Load(sceneBuildIndex);

        public static void LoadScene(string sceneName) => Engine.Load(Engine.IndexOf(sceneName));

        public static Scene GetActiveScene() => new Scene { name = Engine.SceneName };
    }
}
