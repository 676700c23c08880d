// The host's part, as Unity's player would do it: registers the two scenes, loads the intro, then
// reads one command a line from standard input (see the README) and shows the screen on request.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

	public static void Main()
	{
		Start(Path.Combine(Directory.GetCurrentDirectory(), "PlayerPrefs.txt"));
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			string output = Run(line);
			if (output.Length > 0) Console.Write(output);
		}
		if (Engine.QuitRequested) Console.WriteLine("(the game quit)");
	}

	/// <summary>Starts the program: the scenes, Android, the save file, then the intro scene.</summary>
	public static void Start(string prefsPath)
	{
		Scenes.Register();
		Application.platform = RuntimePlatform.Android;
		Engine.PrefsPath = prefsPath;
		Engine.QuitRequested = false;
		Engine.LoadScene(0);
	}

	public static void Wait(float seconds)
	{
		for (int i = (int)Math.Round(seconds / 0.02f); i > 0 && !Engine.QuitRequested; i--) Engine.Frame();
	}

	/// <summary>Runs one command line and returns what it prints.</summary>
	public static string Run(string line)
	{
		int hash = line.IndexOf('#');
		line = (hash >= 0 ? line.Substring(0, hash) : line).Trim();
		if (line.Length == 0) return "";
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words[0])
		{
			case "wait" when words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, Inv, out var s): Wait(s); return "";
			case "tap": Engine.Tap(); Engine.Frame(); return "";
			case "back": Engine.Back(); Engine.Frame(); return "";
			case "screen": return Screen();
		}
		var m = Regex.Match(line, @"^(.+)\.(\w+)(?:\s+(-?\d+))?$");
		if (!m.Success) return "unknown command: " + line + "\n";
		return Press(m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : (int?)null);
	}

	/// <summary>A button's On Click entry: the public method on the named object's behaviour.</summary>
	static string Press(string objectName, string method, int? arg)
	{
		var found = Engine.Objects.Where(g => g.name == objectName).OrderBy(g => g.activeInHierarchy ? 0 : 1).FirstOrDefault();
		if (found == null) return "no object named " + objectName + "\n";
		foreach (var mb in found.GetComponentsInChildren<MonoBehaviour>().Where(b => b.gameObject == found))
		{
			var mi = mb.GetType().GetMethod(method);
			if (mi == null || mi.GetParameters().Length != (arg.HasValue ? 1 : 0)) continue;
			mi.Invoke(mb, arg.HasValue ? new object[] { arg.Value } : null);
			return "";
		}
		return objectName + " has no button method " + method + (arg.HasValue ? "(int)" : "()") + "\n";
	}

	/// <summary>What a player would see and hear: one line for each active object that shows something.</summary>
	public static string Screen()
	{
		var sb = new StringBuilder("== screen ==\n");
		foreach (var go in Engine.Objects.Where(g => g.activeInHierarchy))
		{
			var parts = new System.Collections.Generic.List<string>();
			var text = go.GetComponent<Text>();
			if (text != null && text.text.Length > 0) parts.Add("\"" + text.text + "\"");
			var img = go.GetComponent<Image>();
			if (img != null && img.sprite != null) parts.Add("image " + img.sprite.name + (img.fillAmount < 1 ? " fill " + img.fillAmount.ToString("0.000", Inv) : ""));
			var sr = go.GetComponent<SpriteRenderer>();
			if (sr != null && sr.sprite != null) parts.Add("sprite " + sr.sprite.name + (sr.color.a < 1 ? " alpha " + sr.color.a.ToString("0.00", Inv) : ""));
			var anim = go.GetComponent<SkeletonAnimation>();
			if (anim != null) parts.Add("animation " + anim.AnimationName);
			var animator = go.GetComponent<Animator>();
			if (animator != null && animator.enabled && parts.Count > 0) parts.Add("state " + animator.GetInteger("state"));
			var body = go.GetComponent<Rigidbody2D>();
			if (body != null) parts.Add("x " + go.transform.position.x.ToString("0.00", Inv));
			foreach (var audio in go.GetComponentsInChildren<AudioSource>().Where(a => a.gameObject == go && a.isPlaying && a.clip != null))
				parts.Add("playing " + audio.clip.name + (audio.mute ? " (muted)" : "") + (audio.volume < 1 ? " volume " + audio.volume.ToString("0.0", Inv) : ""));
			if (parts.Count == 0) continue;
			float scale = go.transform.localScale.x;
			if (Math.Abs(scale - 1) > 1e-4) parts.Add("scale " + scale.ToString("0.00", Inv));
			sb.Append(go.name).Append(": ").Append(string.Join(", ", parts)).Append('\n');
		}
		return sb.ToString();
	}
}
