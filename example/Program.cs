// The start: does the host's part that Unity would. Registers the scenes in build order, loads the
// first (or the one named on the command line) and reads commands from standard input, one a line,
// until the input ends or Application.Quit (shared/host.md).
using System.Globalization;
using UnityEngine;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
Engine.Reset();
Scenes.Register();
Engine.Load(args.Length > 0 ? args[0] : "Logo");
string line;
while (!Engine.Quitting && (line = Console.ReadLine()) != null)
{
	string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	float Number(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
	switch (w.FirstOrDefault())
	{
		case null:
			break;
		case "wait":
			Engine.Run(Number(1));
			break;
		case "mouse":
			Input.Point(Number(1), Number(2));
			break;
		case "click":
			Input.Press(Number(1), Number(2));
			Engine.Frame();
			break;
		case "axis":
			Input.SetAxis(w[1], Number(2));
			break;
		case "button":
			Input.SetButton(w[1], w[2] == "1");
			break;
		case "press":
			// A UI button is pressed on a frame the player has seen, after the scene has started.
			Engine.Frame();
			GameObject target = GameObject.Find(w[1]);
			if (target)
				Engine.SendAll(target, w[2]);
			else
				Console.WriteLine("no object " + w[1]);
			break;
		case "look":
			Console.WriteLine("scene " + Engine.Scene);
			foreach (string drawn in Engine.Drawn)
				Console.WriteLine("  gui " + drawn);
			foreach (GameObject g in Engine.Live())
			{
				TextMesh text = g.GetComponent<TextMesh>();
				Animation animation = g.GetComponent<Animation>();
				Console.WriteLine("  " + g.name + " " + g.transform.position + (text ? " text " + text.text : "") + (animation && animation.playing != null ? " playing " + animation.playing : ""));
			}
			break;
		default:
			Console.WriteLine("unknown command " + w[0]);
			break;
	}
}
