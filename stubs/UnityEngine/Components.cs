// Stand-in for the Unity engine: the components the scripts read and write, with no rendering,
// physics or sound device behind them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Component
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value) => bools[name] = value;
        public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
    }

    // A circle: contacts are found by the engine loop.
    public class Collider2D : Component
    {
        public float radius = 0.5f;
        public bool isTrigger;
    }

    public class Collision2D
    {
        public GameObject gameObject { get; }

        internal Collision2D(GameObject gameObject) => this.gameObject = gameObject;
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1f;
    }

    public class Texture2D : Object
    {
    }

    public class GUITexture : Component
    {
        public Texture2D texture;
    }

    public class AudioClip : Object
    {
    }

    // No sound device here: a clip played is a line on the console.
    public class AudioSource : Component
    {
        public bool mute;

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine($"som: {clip?.name} em {position}");
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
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
        // The scene changes at the end of the frame.
        public static void LoadScene(string sceneName) => Engine.pendingScene = sceneName;

        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
    }
}
