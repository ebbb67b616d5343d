using System;
using System.IO;
using System.Linq;
using UnityEngine;

/// <summary>
/// Starts the game on a level and takes typed steps, from the command line or, without any, from standard input:
///   param LEVEL FIELD VALUE   set a field of a level's params (before the level loads)
///   set OBJECT COMPONENT FIELD VALUE   set a field of a component, as the editor's inspector does
///   pref NAME [VALUE]         print a preference, after setting it when a value is given,
///                             or the result of BoxingPref's DecreaseEnergy or InstalledDay
///   run COMMAND [ARGS]        run a command through Commander (arguments: true/false, numbers, text)
///   open|back|assist SCREEN   open a screen, leave it, or open it as a dialog
///   tap OBJECT | click BUTTON | gui TEXT   a tap, a click on a UI button, a press of a GUI button
///   drag OBJECT DX            a sideways drag (DX < 0 to the left)
///   event TYPE [PLAYER]       post a GameEvent;  platform MESSAGE   a message from the native side
///   video KEY                 an ad video asked for under a reward key (coins, bucks, energy) and watched to its end
///   icon                      the ad SDK's video icon touched, and the video it starts watched to its end
///   round T1 L1 T2 L2 [RESULT]   a round over: the punches each boxer threw and landed, and how it ended
///   device low|high           the device's memory, for the low or the high arenas
///   wait SECONDS | load LEVEL | show [OBJECT]   (an object: where it stands, its clip, texture, mesh, label, boxer)
/// The data (boxing.db, preferences) lives in ./Data, or in the folder named by BOXING_DATA.
/// </summary>
public static class Program
{
	public static int Main(string[] args)
	{
		if (args.Length == 0) {
			Console.WriteLine("usage: Example.exe LEVEL [STEP ...]");
			return 1;
		}
		var data = Environment.GetEnvironmentVariable("BOXING_DATA") ?? Path.GetFullPath("Data");
		Host.Setup(data, args[0]);
		var steps = args.Length > 1 ? args.Skip(1) : ReadSteps();
		bool loaded = false;
		foreach (var step in steps) {
			var words = step.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			if (!loaded && words[0] != "param") {
				Host.Load(args[0]);
				loaded = true;
			}
			Console.WriteLine("> " + step);
			Steps.Take(words);
			Console.WriteLine(Host.Describe());
		}
		if (!loaded) {
			Host.Load(args[0]);
			Console.WriteLine(Host.Describe());
		}
		return Engine.Errors.Count == 0 ? 0 : 2;
	}

	private static System.Collections.Generic.IEnumerable<string> ReadSteps()
	{
		string line;
		while ((line = Console.ReadLine()) != null) yield return line;
	}
}
