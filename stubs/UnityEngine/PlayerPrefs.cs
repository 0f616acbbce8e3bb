// Stands in for Unity's PlayerPrefs: not Unity. A real store of ints and floats, written to a plain
// text file (one "key<TAB>int|float<TAB>value" a line) at each change; a missing key reads 0.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {
   public static class PlayerPrefs {
      static readonly Dictionary<string, object> values = new Dictionary<string, object>();
      static string path;

      public static void Open(string file) {
         path = file;
         values.Clear();
         if (!File.Exists(file)) return;
         foreach (string[] row in File.ReadAllLines(file).Select(l => l.Split('\t')).Where(r => r.Length == 3)) {
            if (row[1] == "int") values[row[0]] = int.Parse(row[2], CultureInfo.InvariantCulture);
            else values[row[0]] = float.Parse(row[2], CultureInfo.InvariantCulture);
         }
      }

      public static int GetInt(string key) {
         return values.TryGetValue(key, out object value) && value is int i ? i : 0;
      }

      public static float GetFloat(string key) {
         return values.TryGetValue(key, out object value) && value is float f ? f : 0f;
      }

      public static void SetInt(string key, int value) {
         values[key] = value;
         Save();
      }

      public static void SetFloat(string key, float value) {
         values[key] = value;
         Save();
      }

      static void Save() {
         if (path == null) return;
         File.WriteAllLines(path, values.Select(v => v.Key + "\t" + (v.Value is int ? "int" : "float") + "\t"
            + string.Format(CultureInfo.InvariantCulture, "{0}", v.Value)));
      }
   }
}
