// Stand-in for the Android platform (Android.Content): the context, intents and shared
// preferences, which persist to shared_prefs/<name>.xml in the app's data folder.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Content
{
    public enum FileCreationMode
    {
        Private = 0,
    }

    public abstract class Context
    {
        // Host side: the app's data folder
        internal string DataFolder;

        /// <summary>
        /// The mode argument is ignored, and each call returns a new object, whereas Android hands
        /// out one cached instance for each name.
        /// </summary>
        public ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode)
        {
            return new SharedPreferences(Path.Combine(DataFolder, "shared_prefs", name + ".xml"));
        }
    }

    public class Intent
    {
        public const string ActionView = "android.intent.action.VIEW";

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        public string Action { get; }
        public Android.Net.Uri Data { get; }
    }

    public interface ISharedPreferences
    {
        string GetString(string key, string defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        bool Commit();
    }

    sealed class SharedPreferences : ISharedPreferences
    {
        readonly string file;

        internal SharedPreferences(string file)
        {
            this.file = file;
        }

        Dictionary<string, string> Load()
        {
            return File.Exists(file)
                ? XDocument.Load(file).Root.Elements("string").ToDictionary(e => (string)e.Attribute("name"), e => e.Value)
                : new Dictionary<string, string>();
        }

        public string GetString(string key, string defValue)
        {
            // Each read parses the file again, whereas Android reads it once into memory and
            // answers from there.
            return Load().TryGetValue(key, out string value) ? value : defValue;
        }

        public ISharedPreferencesEditor Edit() => new Editor(this);

        sealed class Editor : ISharedPreferencesEditor
        {
            readonly SharedPreferences prefs;
            readonly Dictionary<string, string> changes = new Dictionary<string, string>();

            internal Editor(SharedPreferences prefs)
            {
                this.prefs = prefs;
            }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                // A null value is kept and reads back as an empty string after Commit, whereas
                // Android's editor removes the key on null.
                changes[key] = value;
                return this;
            }

            // Writes the changes over what the file holds
            public bool Commit()
            {
                Dictionary<string, string> all = prefs.Load();
                foreach (KeyValuePair<string, string> change in changes)
                {
                    all[change.Key] = change.Value;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(prefs.file));
                new XDocument(new XElement("map", all.Select(p => new XElement("string", new XAttribute("name", p.Key), p.Value)))).Save(prefs.file);
                // This always returns true: where Android's commit returns false on a failed
                // write, a failed save here throws instead.
                return true;
            }
        }
    }
}

namespace Android.Content.PM
{
    public enum ScreenOrientation
    {
        SensorPortrait = 7,
    }
}

namespace Android.Content.Res
{
    using System;
    using System.Reflection;

    // The app's resources: ids map to names through the app's Resource class, and files are read
    // from the Resources folder copied beside the app's assembly.
    internal static class AppResources
    {
        static Type Kind(Assembly app, string kind)
        {
            return app.GetTypes().First(t => t.Name == "Resource" && !t.IsNested).GetNestedType(kind);
        }

        internal static string Name(Context context, string kind, int id)
        {
            FieldInfo field = Kind(context.GetType().Assembly, kind).GetFields().FirstOrDefault(f => f.IsLiteral && (int)f.GetRawConstantValue() == id);
            return field?.Name ?? throw new InvalidOperationException($"No {kind} resource with id 0x{id:X8}");
        }

        internal static int Id(Context context, string kind, string name)
        {
            object value = Kind(context.GetType().Assembly, kind).GetField(name)?.GetRawConstantValue();
            return (int?)value ?? throw new InvalidOperationException($"No {kind} resource named {name}");
        }

        // Path of Resources/<folder>/<name>.*, failing loudly when there is none
        internal static string File(Context context, string folder, string name)
        {
            return File(context.GetType().Assembly, folder, name);
        }

        internal static string File(Assembly app, string folder, string name)
        {
            string dir = Path.Combine(Path.GetDirectoryName(app.Location), "Resources", folder);
            string file = Directory.Exists(dir) ? Directory.GetFiles(dir, name + ".*").FirstOrDefault() : null;
            return file ?? throw new FileNotFoundException($"Resources/{folder}/{name}.* is missing");
        }

        // "@string/name" resolved from values/strings.xml
        internal static string String(Assembly app, string reference)
        {
            string name = reference.Substring("@string/".Length);
            return XDocument.Load(File(app, "values", "strings")).Root.Elements("string").First(e => (string)e.Attribute("name") == name).Value;
        }
    }
}
