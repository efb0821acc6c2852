// Stand-in for the engine's scene loading (namespace UnityEngine.SceneManagement). The current
// scene's objects are unloaded and the scene's name is handed to Engine.SceneBuilder, which builds
// the new scene in place of a scene file.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>The scene changes at the end of the frame.</summary>
        public static void LoadScene(string sceneName)
        {
            Engine.pendingScene = sceneName;
        }

        /// <summary>progress and isDone advance over the next frames, then the scene changes.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            Engine.pendingAsync = new AsyncOperation { sceneName = sceneName };
            return Engine.pendingAsync;
        }
    }
}
