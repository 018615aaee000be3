// Stand-in for the Unity engine's services (UnityEngine, UnityEngine.SceneManagement): PlayerPrefs in
// a plain key=value file in the working directory, the network state, WWW for http and file URLs,
// scene loading through the host, and audio, particles, animators and renderers that only keep their
// settings (sound, clips and art are not played).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";

        public static int GetInt(string key) => read().TryGetValue(key, out var value) ? int.Parse(value) : 0;

        public static void SetInt(string key, int value)
        {
            var prefs = read();
            prefs[key] = value.ToString();
            File.WriteAllLines(file, prefs.Select(p => p.Key + "=" + p.Value));
        }

        static Dictionary<string, string> read() => File.Exists(file)
            ? File.ReadAllLines(file).Select(line => line.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
            : new Dictionary<string, string>();
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        // Read from this machine at start; the host may set it.
        public static NetworkReachability internetReachability { get; set; } = NetworkInterface.GetIsNetworkAvailable()
            ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
        // Set by the host, as the build settings would.
        public static string version { get; set; }
    }

    public class WWW
    {
        readonly Task<string> download;

        public WWW(string url)
        {
            var uri = new Uri(url);
            download = uri.IsFile ? read(uri.LocalPath) : new HttpClient().GetStringAsync(uri);
        }

#pragma warning disable CS1998 // a local file is read at once; a failure lands in the task
        static async Task<string> read(string path) => File.ReadAllText(path);
#pragma warning restore CS1998

        public bool isDone => download.IsCompleted;
        public string text => download.IsCompletedSuccessfully ? download.Result : "";
        public string error => download.IsFaulted ? download.Exception.InnerException.Message : null;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Handheld
    {
        public static void Vibrate() => Debug.Log("Handheld: vibrate");
    }

    // Touches reach this game through ControlFreak2; there is no mouse here.
    public static class Input
    {
        public static bool GetMouseButtonDown(int button) => false;
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public static class AudioListener
    {
        public static float volume = 1;
    }

    public static class RenderSettings
    {
        public static Material skybox;
    }

    public class Material : Object { }
    public class Sprite : Object { }
    public class RuntimeAnimatorController : Object { }

    public class AudioSource : Behaviour
    {
        public void Play() { }
        public void Stop() { }
    }

    public class ParticleSystem : Component
    {
        public void Play() { }
        public void Stop() { }
    }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        public float speed = 1;
        public void Rebind() { }
    }

    public class SpriteRenderer : Behaviour { }

    public class LineRenderer : Behaviour
    {
        public float widthMultiplier = 1;
    }

    public class Collider : Component { }
    public class BoxCollider : Collider { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The host builds a scene by name, where Unity would read the scene file.
        public static Action<string> sceneBuilder;
        static string pending;

        // Takes effect at the next frame: every object goes, then the scene is built again.
        public static void LoadScene(string sceneName) => pending = sceneName;

        internal static void loadPending()
        {
            if (pending == null) return;
            foreach (var g in GameObject.all.ToArray())
                Object.Destroy(g);
            var sceneName = pending;
            pending = null;
            sceneBuilder(sceneName);
        }
    }
}
