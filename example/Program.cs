// The example host: starts the game as Unity would and plays the commands read from standard
// input (README lists them). Arguments: screen width and height, 800 480 unless given.
using System;
using System.Globalization;
using UnityEngine;

static class Program
{
	static void Main(string[] args)
	{
		// Width and height are used only when at least two arguments are given, so a single
		// argument falls back to 800 by 480.
		Scenes.Start(args.Length > 1 ? int.Parse(args[0]) : 800, args.Length > 1 ? int.Parse(args[1]) : 480);
		// Steps one frame so the first scene's behaviours get Start, Update and OnGUI before any
		// command is read; a scene they load is built at that frame's end.
		Engine.Step(Host.Frame);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Splits at the first space only, so rest keeps all later text, spaces included; a
			// blank line gives "" as word[0], which its own case ignores.
			string[] word = line.Trim().Split(' ', 2);
			string rest = word.Length > 1 ? word[1] : "";
			Console.WriteLine("> " + line.Trim());
			switch (word[0])
			{
				case "tap":
					if (!Host.Tap(rest)) Console.WriteLine("no button " + rest + " on this screen");
					break;
				case "drag":
					// Empty entries are dropped, so extra spaces between the four coordinates do
					// no harm; the invariant culture makes a dot the decimal mark on any machine.
					float[] p = Array.ConvertAll(rest.Split(' ', StringSplitOptions.RemoveEmptyEntries), s => float.Parse(s, CultureInfo.InvariantCulture));
					Host.Drag(p[0], p[1], p[2], p[3]);
					break;
				case "key":
					Host.Escape();
					break;
				case "wait":
					Host.Wait(float.Parse(rest, CultureInfo.InvariantCulture));
					break;
				case "load":
					// LoadLevel only records the scene; the step after it performs the switch at
					// the end of that frame.
					Application.LoadLevel(rest);
					Engine.Step(Host.Frame);
					break;
				case "show":
					Console.WriteLine("scene " + Application.loadedLevelName);
					foreach (GameObject g in Engine.Objects)
					{
						if (!g.activeInHierarchy) continue;
						GUITexture t = g.guiTexture;
						Collider c = g.GetComponent<Collider>();
						// An object with a GUITexture is printed only while the texture is
						// enabled, and never falls through to the collider or position line.
						if (t) { if (t.enabled) Console.WriteLine("  " + g.name + " " + t.GetScreenRect() + " alpha " + t.color.a); }
						else if (c) Console.WriteLine("  " + g.name + " " + c.screenRect + " (3D)");
						else Console.WriteLine("  " + g.name + " at " + g.transform.position);
					}
					// Holds only the labels drawn by OnGUI in the last stepped frame.
					foreach (string label in GUI.labels) Console.WriteLine("  label " + label);
					break;
				case "prefs":
					foreach (var pref in PlayerPrefs.All) Console.WriteLine("  " + pref.Key + " = " + pref.Value);
					break;
				case "gizmos":
					// Sends the message without stepping a frame, so time and input stay as they
					// were.
					Engine.Broadcast("OnDrawGizmos");
					break;
				case "":
					break;
				default:
					Console.WriteLine("commands: tap NAME, drag X1 Y1 X2 Y2, key Escape, wait SECONDS, load SCENE, show, prefs, gizmos");
					break;
			}
		}
	}
}
