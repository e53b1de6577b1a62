/*
 * Stand-in for Unity's scene manager (UnityEngine.SceneManagement): a load replaces the scene's
 * objects with those of the host's builder for that name at the end of the frame.
 */
namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public class AsyncOperation { }

    public static class SceneManager
    {
        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            Engine.RequestScene(sceneName);
            return new AsyncOperation();
        }

        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
    }
}
