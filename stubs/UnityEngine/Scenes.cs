// Stand-in for the Unity engine: scene loads, told to the host, and the UI text.
using System;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static event Action<int> sceneLoaded;

        public static void LoadScene(int sceneBuildIndex)
        {
            // Loads at once; Unity waits a frame.
            Engine.objects.Clear();
            sceneLoaded?.Invoke(sceneBuildIndex);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
