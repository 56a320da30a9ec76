// Stand-in for the engine's PlayerPrefs, not the engine itself: the values are kept in the text
// file PlayerPrefs.txt in the working folder, so a second start sees what the first one saved,
// as on a device. One line a key: name, type (i or f) and value, separated by tabs.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        const string Datei = "PlayerPrefs.txt";
        static Dictionary<string, object> Werte;

        static Dictionary<string, object> Laden()
        {
            if (Werte != null)
                return Werte;
            Werte = new Dictionary<string, object>();
            if (File.Exists(Datei))
                foreach (var Zeile in File.ReadAllLines(Datei))
                {
                    var Teile = Zeile.Split('\t');
                    if (Teile.Length == 3)
                        Werte[Teile[0]] = Teile[1] == "f" ? float.Parse(Teile[2], CultureInfo.InvariantCulture) : (object)int.Parse(Teile[2], CultureInfo.InvariantCulture);
                }
            return Werte;
        }

        static void Speichern()
        {
            File.WriteAllLines(Datei, Werte.Select(w => w.Key + "\t" + (w.Value is float ? "f" : "i") + "\t" + ((System.IFormattable)w.Value).ToString(null, CultureInfo.InvariantCulture)));
        }

        public static int GetInt(string key, int defaultValue = 0) => Laden().TryGetValue(key, out var Wert) && Wert is int Zahl ? Zahl : defaultValue;

        public static float GetFloat(string key, float defaultValue = 0f) => Laden().TryGetValue(key, out var Wert) && Wert is float Zahl ? Zahl : defaultValue;

        public static bool HasKey(string key) => Laden().ContainsKey(key);

        public static void SetInt(string key, int value)
        {
            Laden()[key] = value;
            Speichern();
        }

        public static void SetFloat(string key, float value)
        {
            Laden()[key] = value;
            Speichern();
        }

        public static void DeleteAll()
        {
            Werte = new Dictionary<string, object>();
            Speichern();
        }
    }
}
