// Stand-in for Unity's engine: the UI and scene-management calls of the game's scripts, and the
// TextMeshPro namespace that one of them imports.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static string active = "";

        // The host's part, the build settings: build makes the scene's objects.
        public static void AddScene(string name, Action build) => scenes[name] = build;

        public static Scene GetActiveScene() => new Scene { name = active };

        // Takes effect at the end of the frame, or at once outside one.
        public static void LoadScene(string sceneName)
        {
            if (string.IsNullOrEmpty(sceneName) || !scenes.ContainsKey(sceneName))
            {
                Console.WriteLine($"Scene '{sceneName}' couldn't be loaded because it has not been added to the build settings or the AssetBundle has not been loaded.");
                return;
            }
            if (Engine.inFrame) Engine.sceneToLoad = sceneName;
            else Load(sceneName);
        }

        internal static void Load(string sceneName)
        {
            Engine.Clear();
            active = sceneName;
            scenes[sceneName]();
        }
    }
}

namespace TMPro
{
    internal static class StandIn { }
}
