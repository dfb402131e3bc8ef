// Stand-in for the Unity engine, not the engine itself: application, time, input, settings,
// logging and downloads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public enum RuntimePlatform { LinuxPlayer, Android }

    public enum KeyCode { Escape }

    public static class Application
    {
        /// <summary>Set by the host; the Android player is not here.</summary>
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static string identifier = "com.example.slingshot";
        public static int loadedLevel;

        /// <summary>Loads the scene at the end of the frame.</summary>
        public static void LoadLevel(string name)
        {
            Host.Load(name);
        }

        public static void LoadLevel(int index)
        {
            Host.Load(index);
        }

        public static void OpenURL(string url)
        {
            Debug.Log("Open URL " + url);
            Host.OpenedUrls.Add(url);
        }

        public static void Quit()
        {
            Debug.Log("Quit");
            Host.Quit = true;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime;
        public static float unscaledDeltaTime;
    }

    /// <summary>The host sets the pointer and the keys pressed for the next frame.</summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        internal static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }
    }

    public static class Screen
    {
        public static int height = 1080;
    }

    /// <summary>Kept in memory only.</summary>
    public static class PlayerPrefs
    {
        internal static Dictionary<string, int> values = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>Reads a file:// or http URL; a coroutine that yields it waits until it is done.</summary>
    public class WWW
    {
        static readonly HttpClient http = new HttpClient();
        readonly Task<byte[]> download;

        public WWW(string url)
        {
            download = url.StartsWith("file://") ? Task.FromResult(File.ReadAllBytes(new Uri(url).LocalPath)) : http.GetByteArrayAsync(url);
        }

        public bool isDone { get { return download.IsCompleted; } }

        /// <summary>The stand-in holds no native memory, so there is nothing to release.</summary>
        public void Dispose()
        {
        }

        /// <summary>A PNG's size, read from its header.</summary>
        public Texture2D texture
        {
            get
            {
                byte[] png = download.Result;
                return new Texture2D(BigEndian(png, 16), BigEndian(png, 20));
            }
        }

        static int BigEndian(byte[] bytes, int at)
        {
            return bytes[at] << 24 | bytes[at + 1] << 16 | bytes[at + 2] << 8 | bytes[at + 3];
        }
    }

    public class Texture2D
    {
        public int width { get; private set; }
        public int height { get; private set; }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class Sprite
    {
        public Texture2D texture { get; private set; }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture = texture };
        }
    }
}
