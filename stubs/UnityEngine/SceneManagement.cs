// Stand-in for UnityEngine.SceneManagement (Unity engine): scenes are the builders the host registered
// (StandInPlayer.RegisterScene); loading one destroys the objects not kept by DontDestroyOnLoad and runs its builder.
namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
        Additive = 1,
    }

    public struct Scene
    {
        internal string m_Name;
        internal int m_BuildIndex;
        public string name => m_Name;
        public int buildIndex => m_BuildIndex;
    }

    public static class SceneManager
    {
        public static Scene GetActiveScene() => StandInEngine.s_ActiveScene;

        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);

        public static void LoadScene(int sceneBuildIndex) => LoadScene(sceneBuildIndex, LoadSceneMode.Single);

        public static void LoadScene(string sceneName, LoadSceneMode mode) => StandInEngine.RequestScene(sceneName, -1, mode, false);

        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) => StandInEngine.RequestScene(null, sceneBuildIndex, mode, false);

        public static AsyncOperation LoadSceneAsync(string sceneName) => LoadSceneAsync(sceneName, LoadSceneMode.Single);

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) => LoadSceneAsync(sceneBuildIndex, LoadSceneMode.Single);

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) => StandInEngine.RequestScene(sceneName, -1, mode, true);

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) => StandInEngine.RequestScene(null, sceneBuildIndex, mode, true);
    }
}
