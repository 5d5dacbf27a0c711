// Stand-in for the Unity engine's player loop, not Unity itself: scene loads by name from the host's
// scene table, simulated time at thirty frames a second, taps and keys, and a record of what each
// frame drew. The host drives it through Engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static readonly List<GameObject> live = new List<GameObject>();
		public static readonly List<(string kind, string text, Rect rect)> drawn = new List<(string kind, string text, Rect rect)>();
		public static bool quit;
		internal static int frame;
		internal static int loadFrame;
		internal static int touches;
		internal static (float x, float y)? tap;
		internal static string key;
		internal static readonly Queue<(string name, bool additive)> loads = new Queue<(string name, bool additive)>();
		static Dictionary<string, Action> scenes;

		// A new start: nothing from an earlier one is left but what the folder's prefs file keeps.
		public static void Boot(Dictionary<string, Action> sceneTable, string folder, string first) {
			scenes = sceneTable;
			live.Clear();
			drawn.Clear();
			loads.Clear();
			quit = false;
			frame = loadFrame = touches = 0;
			tap = null;
			key = null;
			Screen.sleepTimeout = 0;
			PlayerPrefs.Open(System.IO.Path.Combine(folder, "PlayerPrefs.txt"));
			Social.Active = new SocialPlatforms.Local();
			Application.LoadLevel(first);
			Load();
		}

		public static void Tap(float x, float y) {
			tap = (x, y);
			touches = 1;
		}

		public static void Press(string name) {
			key = name;
		}

		public static void Run(float seconds) {
			for (int i = 0; i < seconds * 30 && !quit; i++) {
				Frame();
			}
		}

		static void Frame() {
			drawn.Clear();
			MonoBehaviour[] behaviours = live.SelectMany(o => o.components).OfType<MonoBehaviour>().ToArray();
			foreach (MonoBehaviour b in behaviours) {
				if (!b.started) {
					b.started = true;
					Call(b, "Start");
				}
				Call(b, "Update");
			}
			foreach (MonoBehaviour b in behaviours) {
				// OnGUI is called once a frame here, whereas Unity calls it several times a frame,
				// once for each GUI event.
				Call(b, "OnGUI");
			}
			tap = null;
			touches = 0;
			key = null;
			frame++;
			Load();
		}

		static void Load() {
			while (loads.Count > 0) {
				(string name, bool additive) = loads.Dequeue();
				Console.WriteLine("scene " + name);
				if (!additive) {
					foreach (GameObject o in live.Where(o => !o.kept).ToArray()) {
						o.destroyed = true;
						live.Remove(o);
					}
					loadFrame = frame;
				}
				int first = live.Count;
				scenes[name]();
				foreach (Component c in live.Skip(first).SelectMany(o => o.components).ToArray()) {
					Call(c, "Awake");
				}
			}
		}

		static void Call(object target, string method) {
			target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)
				?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public static class Application {
		public static void LoadLevel(string name) {
			Engine.loads.Enqueue((name, false));
		}

		public static void LoadLevelAdditive(string name) {
			Engine.loads.Enqueue((name, true));
		}

		public static void Quit() {
			Engine.quit = true;
		}
	}

	public static class Time {
		/// <summary>
		/// Time advances a thirtieth of a second per simulated frame, unlike Unity, where it
		/// follows the real clock.
		/// </summary>
		public static float time { get { return Engine.frame / 30f; } }
		public static float timeSinceLevelLoad { get { return (Engine.frame - Engine.loadFrame) / 30f; } }
	}

	public static class Input {
		public static int touchCount { get { return Engine.touches; } }

		public static bool GetKeyDown(string name) {
			return Engine.key == name;
		}
	}

	public static class Screen {
		/// <summary>
		/// The size is fixed at 1600 by 800 in this stub, while Unity reports the actual display
		/// size.
		/// </summary>
		public static int width = 1600;
		public static int height = 800;
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Mathf {
		public static float Lerp(float a, float b, float t) {
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}

		public static float Pow(float f, float p) {
			return (float)Math.Pow(f, p);
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random();

		// Leaves out the upper bound.
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}
}
