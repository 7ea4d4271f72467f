// Stand-in for the Unity engine: SceneManager with scenes the host registers and builds in code, and AsyncOperation.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal int buildIndex;
        public float progress { get; internal set; }
        public bool isDone { get; internal set; }
        public bool allowSceneActivation { get; set; } = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public class SceneManager
    {
        internal static Dictionary<int, Action> builders = new Dictionary<int, Action>();
        static int active, pending = -1;
        static List<AsyncOperation> loading = new List<AsyncOperation>();

        // Takes effect at the start of the next frame.
        public static void LoadScene(int sceneBuildIndex) { pending = sceneBuildIndex; }
        // Progress goes up to 0.9 over a few frames; then the scene loads once allowSceneActivation is true.
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex)
        {
            AsyncOperation op = new AsyncOperation { buildIndex = sceneBuildIndex };
            loading.Add(op);
            return op;
        }
        public static Scene GetActiveScene() => new Scene { buildIndex = active };

        internal static void Reset()
        {
            builders = new Dictionary<int, Action>();
            active = 0;
            pending = -1;
            loading = new List<AsyncOperation>();
        }

        // Called at the start of each frame.
        internal static void Step()
        {
            if (pending >= 0)
            {
                int i = pending;
                pending = -1;
                Load(i);
            }
            foreach (AsyncOperation op in loading.ToArray())
            {
                if (op.progress < 0.9f) op.progress = Math.Min(0.9f, op.progress + 0.3f);
                else if (op.allowSceneActivation)
                {
                    loading.Remove(op);
                    Load(op.buildIndex);
                    op.progress = 1;
                    op.isDone = true;
                }
            }
        }
        static void Load(int i)
        {
            if (!builders.TryGetValue(i, out Action build))
            {
                Console.Error.WriteLine("Scene with build index " + i + " couldn't be loaded: not registered");
                return;
            }
            active = i;
            Engine.LoadScene(build);
        }
    }
}
