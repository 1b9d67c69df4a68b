// The start: plays scene 1, reading the commands from standard input, one a line, and prints the
// game's state after each.
using System;
using System.Globalization;

Scene.Start();
string line;
while (UnityEngine.Application.loadedLevel == 1 && (line = Console.ReadLine()) != null) {
	string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	Main main = Scene.Get("Level").GetComponent<Main>();
	CultureInfo c = CultureInfo.InvariantCulture;
	float x = 0, z = 0;
	int count = 0;
	switch (words.Length == 0 ? "" : words[0] + words.Length) { // the command and its count of words
		case "pause1": main.Pause(); break;
		case "next1": main.NextLevel(); break;
		case "reset1": main.Reset(); break;
		case "menu1": main.Menu(); break;
		case "tilt3" when float.TryParse(words[1], NumberStyles.Float, c, out x) && float.TryParse(words[2], NumberStyles.Float, c, out z):
			Scene.Tilt(x, z); break;
		case "frames2" when int.TryParse(words[1], out count) && count >= 0: Scene.Frames(count); break;
		case "hit2": Scene.Hit(words[1]); break;
		default:
			Console.WriteLine("commands: pause | next | reset | menu | tilt X Z | frames N | hit TAG");
			continue;
	}
	Console.WriteLine(Scene.State());
}
