// Stand-in for the game engine's scene loading (not the engine): the player builds the scene from
// the builder the host registered under its name.
namespace UnityEngine
{
    public class AsyncOperation
    {
        internal string sceneName;
        public bool allowSceneActivation = true;
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation load = new AsyncOperation { sceneName = sceneName };
            Player.Load(load);
            return load;
        }
    }
}
