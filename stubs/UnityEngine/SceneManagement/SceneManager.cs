// Stand-in for UnityEngine.SceneManagement.SceneManager: a scene is built by the builder the host
// registered under its name, at the end of the frame it was asked for (the async one is done then,
// so a coroutine waiting on it goes on the next frame).
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly List<(string name, AsyncOperation op)> queue = new List<(string, AsyncOperation)>();

        /// <summary>Every scene asked for, in order.</summary>
        public static readonly List<string> Requested = new List<string>();

        public static void Register(string name, Action builder) { builders[name] = builder; }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }

        public static void LoadScene(string sceneName, LoadSceneMode mode) { Request(sceneName); }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode) { return Request(sceneName); }

        static AsyncOperation Request(string sceneName)
        {
            Console.WriteLine("[scene] requested \"" + sceneName + "\"");
            Requested.Add(sceneName);
            AsyncOperation op = new AsyncOperation();
            queue.Add((sceneName, op));
            return op;
        }

        internal static void LoadQueued()
        {
            List<(string name, AsyncOperation op)> now = new List<(string, AsyncOperation)>(queue);
            queue.Clear();
            foreach ((string name, AsyncOperation op) in now)
            {
                if (builders.TryGetValue(name, out Action builder)) EngineLoop.BuildScene(builder);
                else Console.WriteLine("[scene] \"" + name + "\" has no content here");
                op.isDone = true;
            }
        }

        internal static void Reset() { queue.Clear(); Requested.Clear(); }
    }
}
