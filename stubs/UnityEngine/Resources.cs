// Stand-in for Unity's engine, which doesn't run here: only the members IODataLibrary calls.
// As in Unity, a path is relative to a Resources folder (here the one beside the running
// program) and has no file extension. Load gives null where no file matches; LoadAll reads
// the whole folder, ordered by file name, or gives an empty array where it is missing.
using System;
using System.IO;

namespace UnityEngine
{
    public class TextAsset
    {
        public TextAsset(string text)
        {
            this.text = text;
        }

        public string text { get; private set; }
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : TextAsset
        {
            T[] assets = Read<T>(Path.GetDirectoryName(path), Path.GetFileName(path) + ".*");
            return assets.Length == 0 ? null : assets[0];
        }

        public static T[] LoadAll<T>(string path) where T : TextAsset
        {
            return Read<T>(path, "*");
        }

        private static T[] Read<T>(string path, string pattern) where T : TextAsset
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", path);
            if (!Directory.Exists(folder)) return new T[0];
            string[] files = Directory.GetFiles(folder, pattern);
            Array.Sort(files, StringComparer.Ordinal);
            T[] assets = new T[files.Length];
            for (int i = 0; i < files.Length; i++)
            {
                assets[i] = (T)new TextAsset(File.ReadAllText(files[i]));
            }
            return assets;
        }
    }
}
