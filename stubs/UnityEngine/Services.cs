// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): not Unity's code.
// Input, camera, saved player preferences, resources, application, log, scenes, sound, particles.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        /// <summary>Where the host's pointer is; screen and world are the same here.</summary>
        public static Vector3 mousePosition;

        public static bool GetKeyDown(KeyCode key)
        {
            return Engine.keysDown.Contains(key);
        }

        /// <summary>The host presses a key for the next frame.</summary>
        public static void PressKey(KeyCode key)
        {
            Engine.keysDown.Add(key);
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    /// <summary>Saved in one small file (key=value lines), so progress survives a restart.
    /// The file is PLAYERPREFS_FILE, else hotel-repair/playerprefs.txt in the user's application data.</summary>
    public static class PlayerPrefs
    {
        public static string path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "hotel-repair", "playerprefs.txt");

        static Dictionary<string, int> Read()
        {
            if (!File.Exists(path))
            {
                return new Dictionary<string, int>();
            }
            return File.ReadAllLines(path).Select(l => l.Split('=')).Where(p => p.Length == 2)
                .ToDictionary(p => p[0], p => int.Parse(p[1]));
        }

        public static int GetInt(string key)
        {
            return GetInt(key, 0);
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Read().TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> values = Read();
            values[key] = value;
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllLines(path, values.Select(p => p.Key + "=" + p.Value));
        }
    }

    public static class Resources
    {
        /// <summary>A blank placeholder named by its path: the game's art isn't here.</summary>
        public static T Load<T>(string path) where T : Object, new()
        {
            return new T { name = path };
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Engine.Log("open URL: " + url);
        }

        public static void Quit()
        {
            Engine.Log("quit");
            Engine.quitting = true;
        }
    }

    /// <summary>The game's log goes to standard error only when UNITY_LOG is set.</summary>
    public static class Debug
    {
        static readonly bool on = Environment.GetEnvironmentVariable("UNITY_LOG") != null;

        public static void Log(object message)
        {
            if (on)
            {
                Console.Error.WriteLine(message);
            }
        }

        public static void LogException(Exception exception)
        {
            Engine.errors++;
            Console.Error.WriteLine(exception);
        }
    }

    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = loop;
            Engine.Log("sound: " + clip.name + (loop ? " (loop)" : ""));
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            Engine.Log("sound: " + oneShot.name);
        }

        public void Stop()
        {
            if (isPlaying)
            {
                Engine.Log("sound stopped: " + clip.name);
            }
            isPlaying = false;
        }
    }

    public class ParticleSystem : Component
    {
        bool playing;

        public void Play()
        {
            if (!playing)
            {
                Engine.Log("particles: " + gameObject.name);
            }
            playing = true;
        }

        internal override void ResetCopy()
        {
            playing = false;
        }

        /// <summary>A copy that Instantiate makes plays on awake, as Unity's particle systems do by default.</summary>
        internal override void CloneTo(GameObject go)
        {
            base.CloneTo(go);
            go.GetComponent<ParticleSystem>().Play();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Hands the scene's name to the host, which loads it after this frame.</summary>
        public static void LoadScene(string sceneName)
        {
            Engine.sceneToLoad = sceneName;
        }
    }
}
