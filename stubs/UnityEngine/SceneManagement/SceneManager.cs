// Stand-in for Unity's SceneManager: a load happens at the end of the frame, through the builder
// that the player registered for the scene (PlayerLoop.RegisterScene).
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name => PlayerLoop.ActiveSceneName;
        public int buildIndex => PlayerLoop.ActiveSceneIndex;
    }

    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => new Scene();
        public static void LoadScene(string sceneName) => PlayerLoop.RequestLoad(PlayerLoop.SceneIndex(sceneName));
        public static void LoadScene(int sceneBuildIndex) => PlayerLoop.RequestLoad(sceneBuildIndex);
        public static AsyncOperation LoadSceneAsync(string sceneName) => PlayerLoop.RequestLoad(PlayerLoop.SceneIndex(sceneName));
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => PlayerLoop.RequestLoad(sceneBuildIndex);
    }
}
