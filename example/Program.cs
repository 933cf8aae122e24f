// The start: loads a scene, runs frames of game time and passes on clicks, as the engine would.
// dotnet run --project example -- [scene] [seconds] [button...]
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

Scenes.Setup("PlayerPrefs.txt");
var scene = args.Length > 0 ? args[0] : "0";
Engine.Load(int.TryParse(scene, out var level) ? Engine.levels[level] : scene);
var seconds = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 5;
Run();
foreach (var button in args.Skip(2)) {
	Console.WriteLine("-- click " + button);
	foreach (var t in GameObject.FindObjectsOfType<Transform>()) {
		t.gameObject.SendMessage(button);
	}
	//The click's frame, at whose end a level load happens
	Engine.Frame();
	Run();
}

//60 frames a second of game time, with no waiting; once a second the scene, its time and its texts
void Run() {
	for (int i = 1; i <= seconds * 60; i++) {
		Engine.Frame();
		if (Time.timeSinceLevelLoad > 0 && Math.Round(Time.timeSinceLevelLoad * 60) % 60 == 0) {
			var texts = GameObject.FindObjectsOfType<Text>().Select(t => t.text);
			Console.WriteLine($"[{Application.loadedLevelName} {Time.timeSinceLevelLoad:0.00}s] " + string.Join(" | ", texts));
		}
	}
}
