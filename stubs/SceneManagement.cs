// Stand-in for Unity's scene manager (namespace UnityEngine.SceneManagement). The build's scene
// list is the Host's: Host.AddScene registers each scene with the code that builds it.
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        internal int buildIndex;
    }

    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public class SceneManager
    {
        public static void LoadScene(string sceneName) => LoadScene(Host.SceneIndex(sceneName), LoadSceneMode.Single);

        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) => Host.LoadScene(sceneBuildIndex, mode == LoadSceneMode.Additive);

        public static Scene GetSceneAt(int index) => new Scene { buildIndex = Host.Loaded[index] };

        public static Scene GetSceneByName(string name) => new Scene { buildIndex = Host.SceneIndex(name) };

        /// <summary>
        /// Only reports whether the scene is loaded and changes nothing, whereas Unity also makes
        /// it the active scene.
        /// </summary>
        public static bool SetActiveScene(Scene scene) => Host.Loaded.Contains(scene.buildIndex);

        public static void MoveGameObjectToScene(GameObject go, Scene scene) => go.scene = scene.buildIndex;

        public static AsyncOperation UnloadSceneAsync(int sceneBuildIndex)
        {
            Host.Loaded.Remove(sceneBuildIndex);
            foreach (var go in Host.FindAll(g => g.transform.parent == null && g.scene == sceneBuildIndex, true))
                Object.Destroy(go);
            return new AsyncOperation();
        }
    }
}
