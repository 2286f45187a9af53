// Runs the game as the start does, in this process: each Boot is a fresh install (its own save
// folder) or, with Restart, the next run of the same install. A run's statics are put back to
// the values they had when the game was first loaded, as a new process would have them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class TestGame
{
	static List<(FieldInfo field, object value)> statics;

	// A fresh install: a new empty save folder, then the start's boot (menu scene until MENU). Unless
	// the test is about the menu tutorial, the save has it walked, as a returning player's has.
	public static string Boot(bool fps1 = false, bool tutorial = false)
	{
		string dir = Path.Combine(Path.GetTempPath(), "sniper-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		Environment.SetEnvironmentVariable("GAME_SAVE_DIR", dir);
		PreviewLabs.PlayerPrefs.Reload();
		PreviewLabs.PlayerPrefs.SetBool(GuideMenu.GuidedMenuStr, !tutorial);
		PreviewLabs.PlayerPrefs.Flush();
		Restart(fps1);
		return dir;
	}

	// The next run of the same install: what was saved is read back from the files. Without
	// untilMenu, only the menu scene's first frame runs.
	public static void Restart(bool fps1 = false, bool untilMenu = true)
	{
		Host.Reset();
		ResetStatics();
		PreviewLabs.PlayerPrefs.Reload();
		UnityEngine.PlayerPrefs.Reload();
		if (untilMenu)
			Program.Boot(fps1);
		else {
			Scenes.Register(fps1);
			Host.LoadScene("UI2");
			Host.Frame();
		}
	}

	public static string Run(string command) => Program.Run(command);

	// Clicks each button in turn, failing at one that is not on screen.
	public static string Click(params string[] names)
	{
		string screen = null;
		foreach (string n in names) {
			screen = Program.Run(n);
			Assert.False(screen.StartsWith("no such button"), screen);
		}
		return screen;
	}

	static void ResetStatics()
	{
		if (statics == null) {
			statics = new List<(FieldInfo, object)>();
			foreach (Assembly a in new[] { typeof(GameR).Assembly, typeof(Program).Assembly, typeof(UIButton).Assembly })
				foreach (Type t in a.GetTypes())
					if (!t.ContainsGenericParameters && t.Namespace == null)
						foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
							if (!f.IsLiteral && !f.IsInitOnly)
								statics.Add((f, Copy(f.GetValue(null))));
		}
		foreach (var (field, value) in statics)
			field.SetValue(null, Copy(value));
	}

	// Collections are copied so that a run never sees another run's additions.
	static object Copy(object v)
	{
		if (v is Array arr)
			return arr.Clone();
		if (v is ICollection && v.GetType().GetConstructor(Type.EmptyTypes) != null) {
			object c = Activator.CreateInstance(v.GetType());
			if (c is IDictionary d)
				foreach (DictionaryEntry e in (IDictionary)v)
					d[e.Key] = e.Value;
			else if (c is IList l)
				foreach (object o in (IList)v)
					l.Add(o);
			return c;
		}
		return v;
	}
}
