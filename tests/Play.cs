using System;
using System.IO;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game through Program's scene table in a folder of its own, and taps buttons by their text.
static class Play {
	public static string Start(string folder = null, string scene = "init") {
		folder ??= Directory.CreateTempSubdirectory().FullName;
		Engine.Boot(Program.Scenes, folder, scene);
		return folder;
	}

	// The gold is saved once init has set the store up, before the menu reads it.
	public static string Menu(int gold) {
		string folder = Start();
		Engine.Run(1);
		StoreInventory.GiveItem("gold", gold);
		Engine.Run(10);
		return folder;
	}

	public static void Tap(string text, int nth = 0) {
		Rect r = Engine.drawn.Where(d => d.kind == "Button" && d.text == text).ElementAt(nth).rect;
		Engine.Tap(r.x + r.width / 2, r.y + r.height / 2);
		Engine.Run(1);
	}

	public static int Count(string text) {
		return Engine.drawn.Count(d => d.text == text);
	}

	public static string Output(Action action) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			action();
		} finally {
			Console.SetOut(console);
		}
		return output.ToString();
	}

	public static int Gold() {
		return StoreInfo.GetItemByItemId("gold").GetBalance();
	}
}
