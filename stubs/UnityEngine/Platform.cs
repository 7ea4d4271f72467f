// Stand-in for the Unity engine: Application, SystemInfo, Screen, PlayerPrefs, Debug and the Android bridge
// (which does nothing on a desktop).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public enum RuntimePlatform { WindowsPlayer = 2, IPhonePlayer = 8, Android = 11 }

    public static class Application
    {
        static RuntimePlatform current = Enum.TryParse(Environment.GetEnvironmentVariable("UNITY_PLATFORM"), out RuntimePlatform p) ? p : RuntimePlatform.WindowsPlayer;
        public static RuntimePlatform platform => current;
        // The stand-in's own: the host chooses the platform.
        public static void SetPlatform(RuntimePlatform p) { current = p; }
        /// <summary>
        /// Only a line is printed and the program goes on running, unlike Unity, where a player
        /// quits.
        /// </summary>
        public static void Quit() { Console.WriteLine("Application.Quit"); }
    }

    public static class SystemInfo
    {
        // A stable id of this machine: a hash of /etc/machine-id.
        public static string deviceUniqueIdentifier { get; } = MakeId();
        static string MakeId()
        {
            string seed = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
            return Convert.ToHexString(System.Security.Cryptography.SHA1.HashData(Encoding.UTF8.GetBytes(seed))).ToLowerInvariant();
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The value is only stored and nothing reads it here, while Unity also lets the screen
        /// sleep or keeps it awake.
        /// </summary>
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message?.ToString() ?? "Null");
    }

    // In memory; with EngineHost.UsePrefsFile in a text file (one "type<TAB>key<TAB>value" a line), written on every change.
    public static class PlayerPrefs
    {
        static Dictionary<string, object> store = new Dictionary<string, object>();
        static string file;

        internal static void UseStore(string path)
        {
            store = new Dictionary<string, object>();
            file = path;
            if (path == null || !File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                string[] f = line.Split('\t');
                if (f.Length != 3) continue;
                string key = Unescape(f[1]), v = Unescape(f[2]);
                store[key] = f[0] == "i" ? int.Parse(v) : f[0] == "f" ? float.Parse(v, System.Globalization.CultureInfo.InvariantCulture) : v;
            }
        }
        static void Save()
        {
            if (file == null) return;
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in store)
            {
                string t = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string v = kv.Value is float fl ? fl.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : kv.Value.ToString();
                sb.Append(t).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(v)).Append('\n');
            }
            File.WriteAllText(file, sb.ToString(), new UTF8Encoding(false));
        }
        static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { sb.Append(s[i]); continue; }
                char c = s[++i];
                sb.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return sb.ToString();
        }

        public static int GetInt(string key) => store.TryGetValue(key, out object v) && v is int i ? i : 0;
        public static float GetFloat(string key) => store.TryGetValue(key, out object v) && v is float f ? f : 0;
        public static string GetString(string key) => store.TryGetValue(key, out object v) && v is string s ? s : "";
        public static bool HasKey(string key) => store.ContainsKey(key);
        public static void SetInt(string key, int value) { store[key] = value; Save(); }
        public static void SetFloat(string key, float value) { store[key] = value; Save(); }
        public static void SetString(string key, string value) { store[key] = value ?? ""; Save(); }
        public static void DeleteKey(string key) { store.Remove(key); Save(); }
    }

    public class AndroidJavaObject
    {
        public AndroidJavaObject(string className, params object[] args) { }
        public void Call(string methodName, params object[] args) { }
        // A Java object field comes back as another do-nothing object.
        public FieldType GetStatic<FieldType>(string fieldName)
            => typeof(FieldType) == typeof(AndroidJavaObject) ? (FieldType)(object)new AndroidJavaObject(fieldName) : default;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
