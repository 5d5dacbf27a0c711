// Stand-in for Unity's PlayerPrefs: ints kept in a text file, a key and its value a line, in the
// folder the game starts in, written again at each change.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class PlayerPrefs {
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		internal static void Open(string path) {
			file = path;
			values.Clear();
			if (File.Exists(path)) {
				foreach (string line in File.ReadAllLines(path)) {
					int space = line.LastIndexOf(' ');
					values[line.Substring(0, space)] = int.Parse(line.Substring(space + 1));
				}
			}
		}

		public static bool HasKey(string key) {
			return values.ContainsKey(key);
		}

		public static int GetInt(string key) {
			values.TryGetValue(key, out int value);
			return value;
		}

		public static void SetInt(string key, int value) {
			values[key] = value;
			File.WriteAllLines(file, values.Select(v => v.Key + " " + v.Value));
		}
	}
}
