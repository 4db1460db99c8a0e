// Stand-in for Unity's UI and scene management, written for this project: texts are kept, not drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class InputField : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        // The host registers here how each scene is built.
        public static readonly Dictionary<string, Action> builders = new();
        static string active, next;

        public static void LoadScene(string sceneName) => next = sceneName;
        public static Scene GetActiveScene() => new() { name = active };

        // A load takes effect at the end of the frame: the old objects go, the named scene is built.
        internal static void EndFrame()
        {
            if (next == null) return;
            (active, next) = (next, null);
            Engine.objects.Clear();
            builders[active]();
        }
    }
}
