// Stand-in for Unity's SceneManager and UI Text, which do not run here.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Action[] scenes;
        /// <summary>
        /// Loads at once, unlike Unity, which finishes loading on the next frame.
        /// </summary>
        public static void LoadScene(int index) { GameObject.scene.Clear(); scenes[index](); }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { public string text; }
}
