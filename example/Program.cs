// The start, doing the host's part: the scene table as the editor would have filled it, with blank
// placeholder clips and textures; it starts "init" on the engine stand-in, turns each line of standard
// input into a tap ("X Y"), a key ("escape") or only time passing, and prints what lies on the screen when it changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program {
	public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action> {
		{"init", () => new GameObject("init").AddComponent<init>()},
		{"soundtrack", () => {
			GameObject o = new GameObject("soundtrack");
			o.AddComponent<AudioSource>();
			o.AddComponent<soundtrack>().music = new[] {Clip("theme1", 3), Clip("theme2", 4), Clip("theme3", 5)};
		}},
		{"wildcard", () => new GameObject("wildcard").AddComponent<wildcard>()},
		{"intro", () => new GameObject("intro").AddComponent<intro>()},
		{"menu", () => {
			menu m = new GameObject("menu").AddComponent<menu>();
			m.carTexture = Enumerable.Range(0, 12).Select(i => Blank("car" + i)).ToArray();
			m.customizeTexture = new[] {Blank("engine"), Blank("gears"), Blank("steering"), Blank("brakes")};
			m.myGUITexture = Blank("side");
		}},
		{"ingame", () => {}}
	};

	static AudioClip Clip(string name, float length) {
		return new AudioClip {name = name, length = length};
	}

	static Texture2D Blank(string name) {
		return new Texture2D {name = name};
	}

	static string shown = "";

	static void Show() {
		string screen = string.Join("\n", Engine.drawn.Where(d => d.rect.x < Screen.width && d.rect.x + d.rect.width > 0).Select(d => d.kind + " \"" + d.text.Replace("\n", " ") + "\" at " + d.rect.x + "," + d.rect.y + " " + d.rect.width + "x" + d.rect.height));
		if (screen != shown) {
			Console.WriteLine("-- screen\n" + screen);
			shown = screen;
		}
	}

	static void Main() {
		Engine.Boot(Scenes, Directory.GetCurrentDirectory(), "init");
		Engine.Run(1);
		Show();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			string[] xy = line.Split(' ');
			if (xy.Length == 2) {
				Engine.Tap(float.Parse(xy[0]), float.Parse(xy[1]));
			} else {
				Engine.Press(line);
			}
			Engine.Run(1);
			Show();
		}
	}
}
