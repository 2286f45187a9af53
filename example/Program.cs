// The start: plays Unity's part. Loads the menu scene, then reads commands (one a line) and prints
// the screen after each: a button's name clicks it, "back" presses Escape, "wait N" runs N seconds,
// "hit [head]" aims at the first living gangster and fires, "slide NAME VALUE" drags a slider,
// "hold NAME N" holds a button down N seconds, "away N" leaves the app for N seconds, "quit" (or the
// end of input) ends. Before the screen come the platform calls and the errors of the command.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Program
{
	// seconds of frames run after a click or a shot (a screen that opens later, as the pause screen
	// after its ad, needs a "wait")
	const float clickTime = 0.5f;

	public static void Main(string[] args)
	{
		Boot(Array.IndexOf(args, "fps1") >= 0);
		Console.WriteLine(Screen());
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit") {
			if (line.Trim() == "")
				continue;
			Console.WriteLine("> " + line.Trim());
			Console.WriteLine(Run(line));
		}
	}

	// Registers the scenes, loads the menu scene and runs frames until the menu shows.
	public static void Boot(bool fps1)
	{
		Scenes.Register(fps1);
		Host.LoadScene("UI2");
		for (float t = 0; t == 0 || (GameR.gameState != GameState.MENU && t < 10); t += Host.frameTime)
			Host.Frame();
	}

	// Runs one command and returns the platform calls it made and the errors it logged, a line each,
	// then the screen after it.
	public static string Run(string command)
	{
		int called = AndroidJavaObject.calls.Count, logged = Host.log.Count;
		string screen = Command(command);
		var lines = new List<string>();
		for (int i = Math.Min(called, AndroidJavaObject.calls.Count); i < AndroidJavaObject.calls.Count; i++)
			lines.Add("platform: " + AndroidJavaObject.calls[i]);
		for (int i = Math.Min(logged, Host.log.Count); i < Host.log.Count; i++)
			if (Host.log[i].StartsWith("Application."))
				lines.Add("platform: " + Host.log[i]);
			else if (Host.log[i].StartsWith("Error: "))
				lines.Add("error: " + Host.log[i].Substring("Error: ".Length));
		lines.Add(screen);
		return string.Join("\n", lines);
	}

	static string Command(string command)
	{
		string[] words = command.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return Screen();
		try {
			switch (words[0]) {
			case "back":
				Host.PressBack();
				Host.RunSeconds(clickTime);
				break;
			case "wait":
				Host.RunSeconds(words.Length > 1 ? float.Parse(words[1], CultureInfo.InvariantCulture) : 1);
				break;
			case "slide":
				UISlider slider = Find<UISlider>(words[1]);
				if (slider == null)
					return "no such slider: " + words[1];
				slider.value = float.Parse(words[2], CultureInfo.InvariantCulture);   // as a drag sets it
				Host.RunSeconds(clickTime);
				break;
			case "hold":
				UIButton held = Find<UIButton>(words[1]);
				if (held == null)
					return "no such button: " + words[1];
				held.Press();
				Host.RunSeconds(float.Parse(words[2], CultureInfo.InvariantCulture));
				held.Release();
				Host.RunSeconds(clickTime);
				break;
			case "away":
				Host.Away(float.Parse(words[1], CultureInfo.InvariantCulture));
				Host.RunSeconds(clickTime);
				break;
			case "hit":
				// the player waits (3 s at most) while the gun is drawn, reloaded or fired, then turns
				// the sights to the body or head of the first living gangster in sight (else the last) and fires
				GameObject player = GameObject.FindWithTag("Player");
				for (float t = 0; player != null && !player.GetComponent<FPSRigidBodyWalker>().bShoot && t < 3; t += Host.frameTime)
					Host.Frame();
				GameObject[] gangsters = GameObject.FindGameObjectsWithTag("Gangsters");
				if (gangsters.Length == 0)
					return "no gangster to hit";
				Transform sights = GameObject.FindWithTag("FPSCamera").transform;
				foreach (GameObject g in gangsters) {
					sights.LookAt((words.Length > 1 && words[1] == "head" ? g.transform.Find("Head") : g.transform).position);
					RaycastHit seen;
					if (Physics.Raycast(sights.position, sights.forward, out seen) && seen.collider.transform.root == g.transform)
						break;
				}
				words[0] = "FireBtn";
				goto default;
			default:
				UIButton button = Find<UIButton>(words[0]);
				if (button == null)
					return "no such button: " + words[0];
				button.Click();
				Host.RunSeconds(clickTime);
				break;
			}
		} catch (Exception e) {
			return "error: " + e + "\n" + Screen();
		}
		return Screen();
	}

	// The first active button (slider) with that name (or, with a '/', whose path ends so).
	static T Find<T>(string name) where T : Component
	{
		foreach (T b in UnityEngine.Object.FindObjectsOfType<T>())
			if (b.gameObject.activeInHierarchy && (b.name == name || name.Contains("/") && Path(b.transform).EndsWith("/" + name)))
				return b;
		return null;
	}

	static string Path(Transform t)
	{
		return t.parent == null ? t.name : Path(t.parent) + "/" + t.name;
	}

	// The screen: state, coins, the buttons one can click, the sliders with their values and the text
	// of every active label (a faded-out one, alpha 0, is not seen).
	public static string Screen()
	{
		var lines = new List<string>();
		lines.Add("state: " + GameR.gameState);
		lines.Add("coins: " + (PlayerRManager.player != null ? "" + PlayerRManager.player.coins : "-"));
		var buttons = new List<string>();
		foreach (UIButton b in UnityEngine.Object.FindObjectsOfType<UIButton>())
			if (b.gameObject.activeInHierarchy && !buttons.Contains(b.name))
				buttons.Add(b.name);
		lines.Add("buttons: " + string.Join(" ", buttons));
		var sliders = new List<string>();
		foreach (UISlider s in UnityEngine.Object.FindObjectsOfType<UISlider>())
			if (s.gameObject.activeInHierarchy)
				sliders.Add(s.name + " " + s.value.ToString("0.00", CultureInfo.InvariantCulture));
		if (sliders.Count > 0)
			lines.Add("sliders: " + string.Join(" ", sliders));
		foreach (UILabel l in UnityEngine.Object.FindObjectsOfType<UILabel>())
			if (l.gameObject.activeInHierarchy && l.alpha > 0 && !string.IsNullOrEmpty(l.text))
				lines.Add("  " + Where(l.transform) + ": " + l.text.Replace("\r", "").Replace("\n", " / "));
		return string.Join("\n", lines);
	}

	// The label's last three path parts below the root, leaving out the "Panel" holders.
	static string Where(Transform t)
	{
		var parts = new List<string>();
		for (; t.parent != null && parts.Count < 3; t = t.parent)
			if (t.name != "Panel")
				parts.Insert(0, t.name.Replace("(Clone)", ""));
		return string.Join("/", parts);
	}
}
