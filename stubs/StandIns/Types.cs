// Stand-in for the engine's value types, assets and services: colours and vectors, sprites, clips,
// materials and textures (a texture encodes a real PNG and reads a PNG's size back), the audio source
// (which prints what it plays), the application paths (GAME_DATA, GAME_ASSETS), the log, PlayerPrefs
// (kept in a file under GAME_DATA), Random, Mathf, Time and Screen.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace UnityEngine
{
    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white { get { return new Color(1f, 1f, 1f); } }
        public static Color black { get { return new Color(0f, 0f, 0f); } }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y) : this(x, y, 0f) { }
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Rect
    {
        public float x, y, width, height;
    }

    public class Sprite : Object { }
    public class AudioClip : Object { }
    public class Material : Object { }
    public class Font : Object { }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture
    {
        static readonly byte[] signature = { 137, 80, 78, 71, 13, 10, 26, 10 };
        Color[] pixels;

        public Texture2D(int width, int height) { Resize(width, height); }

        void Resize(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color[width * height];
        }

        public void SetPixel(int x, int y, Color color) { pixels[y * width + x] = color; }
        public void SetPixels(Color[] colors) { Array.Copy(colors, pixels, pixels.Length); }

        /// <summary>The pixels live in memory only, so there is nothing to upload.</summary>
        public void Apply() { }

        /// <summary>An 8-bit RGBA PNG, top row first (row 0 of the texture is its bottom).</summary>
        public byte[] EncodeToPNG()
        {
            var rows = new MemoryStream();
            for (int y = height - 1; y >= 0; y--)
            {
                rows.WriteByte(0);
                for (int x = 0; x < width; x++)
                {
                    Color c = pixels[y * width + x];
                    foreach (float channel in new[] { c.r, c.g, c.b, c.a }) rows.WriteByte((byte)Math.Round(Math.Clamp(channel, 0f, 1f) * 255));
                }
            }
            var packed = new MemoryStream();
            using (var zlib = new ZLibStream(packed, CompressionLevel.Optimal, true)) rows.WriteTo(zlib);
            var header = new MemoryStream();
            WriteInt(header, width);
            WriteInt(header, height);
            header.Write(new byte[] { 8, 6, 0, 0, 0 });
            var png = new MemoryStream();
            png.Write(signature);
            WriteChunk(png, "IHDR", header.ToArray());
            WriteChunk(png, "IDAT", packed.ToArray());
            WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        /// <summary>Takes the size from a PNG's header; anything else is refused.</summary>
        public bool LoadImage(byte[] data)
        {
            // Leaves every pixel transparent black and accepts no JPG, unlike Unity, which decodes
            // the image's pixels from PNG or JPG data.
            if (data.Length < 24 || !data.Take(8).SequenceEqual(signature) || Encoding.ASCII.GetString(data, 12, 4) != "IHDR") return false;
            Resize(ReadInt(data, 16), ReadInt(data, 20));
            return true;
        }

        static void WriteChunk(Stream png, string type, byte[] data)
        {
            byte[] body = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            WriteInt(png, data.Length);
            png.Write(body);
            uint crc = 0xFFFFFFFF;
            foreach (byte b in body)
            {
                crc ^= b;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            WriteInt(png, (int)~crc);
        }

        static void WriteInt(Stream s, int value) { s.Write(new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value }); }
        static int ReadInt(byte[] data, int at) { return data[at] << 24 | data[at + 1] << 16 | data[at + 2] << 8 | data[at + 3]; }
    }

    public class Renderer : Component
    {
        public Material material { get; set; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip { get; set; }
        public bool isPlaying { get; private set; }

        /// <summary>
        /// Only prints the clip's name, and isPlaying stays true until Stop, unlike Unity, where it
        /// turns false once the clip has played to its end.
        /// </summary>
        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("play " + (clip == null ? "(no clip)" : clip.name));
        }

        public void Stop() { isPlaying = false; }
    }

    public static class Application
    {
        public static string persistentDataPath { get { return Folder("GAME_DATA", "data"); } }
        public static string streamingAssetsPath { get { return Folder("GAME_ASSETS", "StreamingAssets"); } }

        static string Folder(string setting, string fallback)
        {
            string folder = Environment.GetEnvironmentVariable(setting);
            folder = Path.GetFullPath(string.IsNullOrEmpty(folder) ? fallback : folder);
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Prints the address instead of opening it in a browser as Unity does.
        /// </summary>
        public static void OpenURL(string url) { Console.WriteLine("open " + url); }
    }

    public interface ILogger
    {
        void Log(object message);
        void LogException(Exception exception);
    }

    public static class Debug
    {
        sealed class ConsoleLogger : ILogger
        {
            public void Log(object message) { Console.WriteLine(message); }
            /// <summary>
            /// Prints only the exception's type and message, unlike Unity, which also records the
            /// stack trace.
            /// </summary>
            public void LogException(Exception exception) { Console.WriteLine(exception.GetType().Name + ": " + exception.Message); }
        }

        public static ILogger unityLogger { get; } = new ConsoleLogger();
        public static void Log(object message) { unityLogger.Log(message); }
        public static void LogException(Exception exception) { unityLogger.LogException(exception); }
    }

    /// <summary>Saved settings: a JSON file, playerprefs.json, under GAME_DATA, written on each Set.</summary>
    public static class PlayerPrefs
    {
        static string setting, file;
        static Dictionary<string, object> values;

        /// <summary>Read from the file again only when GAME_DATA changes.</summary>
        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null && Environment.GetEnvironmentVariable("GAME_DATA") == setting) return values;
                setting = Environment.GetEnvironmentVariable("GAME_DATA");
                file = Path.Combine(Application.persistentDataPath, "playerprefs.json");
                values = new Dictionary<string, object>();
                if (File.Exists(file))
                {
                    foreach (var entry in JsonDocument.Parse(File.ReadAllText(file)).RootElement.EnumerateObject())
                        values[entry.Name] = entry.Value.ValueKind == JsonValueKind.Number ? (object)entry.Value.GetInt32() : entry.Value.GetString();
                }
                return values;
            }
        }

        /// <summary>
        /// Unity instead writes saved values to disk on PlayerPrefs.Save or when the application
        /// quits.
        /// </summary>
        static void Set(string key, object value)
        {
            Values[key] = value;
            File.WriteAllText(file, JsonSerializer.Serialize(values));
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static int GetInt(string key, int defaultValue = 0) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
        public static string GetString(string key, string defaultValue = "") { object v; return Values.TryGetValue(key, out v) && v is string ? (string)v : defaultValue; }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }
    }

    public static class Random
    {
        static readonly System.Random generator = new System.Random();
        /// <summary>The upper bound is excluded.</summary>
        public static int Range(int minInclusive, int maxExclusive) { return maxExclusive <= minInclusive ? minInclusive : generator.Next(minInclusive, maxExclusive); }
    }

    public static class Mathf
    {
        public static int Min(int a, int b) { return Math.Min(a, b); }
    }

    public static class Time
    {
        public static float timeScale = 1f;
    }

    public static class Screen
    {
        /// <summary>A portrait phone screen.</summary>
        public static int height { get { return 1920; } }
    }
}
