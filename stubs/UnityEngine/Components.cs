// Plain stand-in for the game engine: sound, sprites, camera, 2D collider, prefs, resources and attributes.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    // No sound device: nothing is played aloud
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        // One-shot clips, kept for the player's view
        public List<AudioClip> played = new List<AudioClip>();

        public bool isPlaying { get; private set; }

        /// <summary>
        /// isPlaying never goes back to false. Unity clears it when a non-looping clip ends or Stop
        /// is called.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
        }

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip);
        }
    }

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
    }

    // Orthographic
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        /// <summary>
        /// The screen size is fixed. Unity reports the actual window size.
        /// </summary>
        public int pixelWidth = 1920;
        public int pixelHeight = 1080;

        public static Camera main => Engine.objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            float unit = orthographicSize * 2 / pixelHeight;
            return transform.position + new Vector3((p.x - pixelWidth / 2f) * unit, (p.y - pixelHeight / 2f) * unit, p.z);
        }
    }

    public class Collider2D : Behaviour
    {
        public float radius = 0.5f;
    }

    // Saved to a file, by default in the user's local data folder; PLAYERPREFS_PATH sets another
    public static class PlayerPrefs
    {
        static Dictionary<string, int> prefs;

        static string FilePath => System.Environment.GetEnvironmentVariable("PLAYERPREFS_PATH")
            ?? Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "playerprefs.txt");

        static Dictionary<string, int> Prefs => prefs ??= File.Exists(FilePath)
            ? File.ReadAllLines(FilePath).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => int.Parse(p[1]))
            : new Dictionary<string, int>();

        internal static void Reload()
        {
            prefs = null;
        }

        public static int GetInt(string key)
        {
            return Prefs.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            Prefs[key] = value;
        }

        public static void DeleteAll()
        {
            Prefs.Clear();
        }

        public static void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
            File.WriteAllLines(FilePath, Prefs.Select(p => p.Key + "\t" + p.Value));
        }
    }

    // The game's Resources folder, copied beside the build
    public static class Resources
    {
        /// <summary>
        /// Only .wav files are found, and the result is always an AudioClip. Unity's Resources.Load
        /// returns any asset type.
        /// </summary>
        public static Object Load(string name)
        {
            string folder = Path.Combine(System.AppContext.BaseDirectory, "Resources");
            bool found = File.Exists(Path.Combine(folder, name + ".wav"));
            return found ? new AudioClip { name = name } : null;
        }
    }

    public class SerializeField : System.Attribute
    {
    }

    public class HeaderAttribute : System.Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class RangeAttribute : System.Attribute
    {
        public RangeAttribute(float min, float max)
        {
        }
    }

    public class CreateAssetMenuAttribute : System.Attribute
    {
        public string fileName;
        public string menuName;
        public int order;
    }

    public class RequireComponent : System.Attribute
    {
        public RequireComponent(System.Type type)
        {
        }
    }
}
