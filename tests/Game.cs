using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// Runs the start as the program does, on typed commands, and keeps what it prints.
public class Game {
	public readonly List<string> lines = new List<string>();

	public Game(bool android = false) {
		typeof(DecafManager).TypeInitializer.Invoke(null, null);
		Engine.output = lines.Add;
		Program.Start(android);
	}

	public Game Do(params string[] commands) {
		foreach (var c in commands) Program.Command(c);
		return this;
	}

	/// The seconds at which the line was printed, failing when it was not.
	public float At(string text) {
		var line = lines.FirstOrDefault(l => Text(l) == text);
		Assert.True(line != null, "not printed: " + text + "\n" + string.Join("\n", lines));
		return float.Parse(line.Substring(0, line.IndexOf(' ')), System.Globalization.CultureInfo.InvariantCulture);
	}

	/// Each text was printed, after the one before it.
	public void InOrder(params string[] texts) {
		int next = 0;
		foreach (var text in texts) {
			next = lines.FindIndex(next, l => Text(l) == text) + 1;
			Assert.True(next > 0, "not printed in order: " + text + "\n" + string.Join("\n", lines));
		}
	}

	/// The build scenes loaded so far, in order, e.g. "0 1 6 2".
	public string Scenes => string.Join(" ", lines.Where(l => l.Split(' ')[1] == "scene").Select(l => l.Split(' ')[2]));

	public bool Has(string text) => lines.Any(l => Text(l) == text);

	/// A printed line without its leading seconds.
	static string Text(string line) => line.Substring(line.IndexOf(' ') + 1);
}
