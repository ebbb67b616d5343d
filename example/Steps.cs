/*
 * Carries out one typed step of the host on the running game, chosen by its first word. Text is
 * turned into typed values for command constructors, fields and preference setters. Steps that
 * change the game through a command, screen, input, event, platform message or ad are followed by
 * one second of game time. The others return at once: param, pref, round, device, wait, load and
 * show, and a set that throws.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The typed steps the host takes on the running game (see Program).
/// </summary>
public static class Steps
{
	public static void Take(string[] words)
	{
		switch (words[0]) {
		// Returns without stepping frames, so Program can apply params before it loads the level.
		case "param": SetField(BoxingSceneParam.Get(words[1]), words[2], words[3]); return;
		case "set": SetField(Host.Find(words[1]).GetComponent(typeof(BoxingPref).Assembly.GetType(words[2])), words[3], words[4]); break;
		case "pref":
			var property = typeof(BoxingPref).GetProperty(words[1]);
			if (property == null) {
				// A name that is no property is taken as a static method with no arguments, and
				// its result is printed.
				Console.WriteLine(words[1] + "() = " + typeof(BoxingPref).GetMethod(words[1]).Invoke(null, null));
				return;
			}
			// With a value, the setter runs first, so the printed value is the one read back after
			// setting it.
			if (words.Length > 2) property.GetSetMethod().Invoke(BoxingPref.GetInstance(), new[] { Value(property.PropertyType, words[2]) });
			Console.WriteLine(words[1] + " = " + property.GetGetMethod().Invoke(BoxingPref.GetInstance(), null));
			return;
		case "run":
			var type = typeof(BoxingPref).Assembly.GetType(words[1]);
			// Activator picks the constructor matching the parsed types: "run X true 3" passes a
			// bool and an int.
			var args = words.Skip(2).Select(Parse).ToArray();
			Commander.GetInstance().Execute((AbsCommand)Activator.CreateInstance(type, args));
			break;
		case "open": BoxingUIEpic.GetInstance().Usurp(words[1]); break;
		case "back": BoxingUIEpic.GetInstance().Retire(words[1]); break;
		case "assist": BoxingUIEpic.GetInstance().Assist(words[1]); break;
		case "tap": Host.Tap(words[1]); break;
		case "click": Host.Click(words[1]); break;
		case "drag": Host.Find(words[1]).SendMessage("OnDrag", new Vector2(float.Parse(words[2]), 0)); break;
		case "gui": GUI.Press(string.Join(" ", words.Skip(1).ToArray())); break;
		case "event":
			var eventType = (GameEvent.GameEventType)Enum.Parse(typeof(GameEvent.GameEventType), words[1]);
			GameEvent.Post(eventType, words.Length > 2 ? int.Parse(words[2]) : -1);
			break;
		case "platform":
			// FindObjectsOfTypeAll also reaches handlers on inactive objects.
			foreach (UnityHandler handler in Resources.FindObjectsOfTypeAll(typeof(UnityHandler))) handler.Receive(words[1]);
			break;
		case "video":
			BoxingVideoAds.GetInstance().ShowVideo(words[1]);
			AdVedioCallBack.Instance.Complete();
			break;
		case "icon":
			Adunion4Unity.Instance.TouchVideoIcon();
			Host.Run(0.1f);
			AdVedioCallBack.Instance.Complete();
			break;
		case "round":
			var rounds = RoundManager.GetInstance();
			// Words 1 to 4 are read in pairs: i = 0 gives thrown from words[1] and landed from
			// words[2], and i = 1 uses words[3] and words[4].
			var stats = new RoundStats(rounds.FinalStats.playerInfos[0], rounds.FinalStats.playerInfos[1]);
			for (int i = 0; i < 2; i++) {
				stats.playerStats[i].thrown = int.Parse(words[1 + 2 * i]);
				stats.playerStats[i].landed = int.Parse(words[2 + 2 * i]);
			}
			rounds.RoundOver(stats, words.Length > 5 ? (RoundStats.Result)Enum.Parse(typeof(RoundStats.Result), words[5]) : RoundStats.Result.NONE);
			return;
		// Any word but "low" gives 2048.
		case "device": SystemInfo.systemMemorySize = words[1] == "low" ? 512 : 2048; return;
		case "wait": Host.Run(float.Parse(words[1])); return;
		case "load": Host.Load(words[1]); return;
		case "show":
			if (words.Length > 1) Console.WriteLine(Host.Describe(string.Join(" ", words.Skip(1).ToArray())));
			return;
		default: throw new ArgumentException("unknown step: " + words[0]);
		}
		Host.Run(1f);
	}

	private static object Parse(string word)
	{
		bool b;
		int i;
		float f;
		// The order decides the type: "1" becomes an int, not a float, and "1.5" falls through to
		// float.
		if (bool.TryParse(word, out b)) return b;
		if (int.TryParse(word, out i)) return i;
		if (float.TryParse(word, out f)) return f;
		return word;
	}

	private static void SetField(object target, string name, string word)
	{
		var field = target.GetType().GetField(name);
		field.SetValue(target, Value(field.FieldType, word));
	}

	private static object Value(Type type, string word)
	{
		if (type.IsEnum) return Enum.Parse(type, word);
		// A career is looked up among the database's careers by its UID.
		if (type == typeof(Jalrinor.Excel.Json.Career)) return BoxingSqlite.GetInstance().GetCareers().Find(c => c.UID == word);
		return Convert.ChangeType(word, type);
	}
}
