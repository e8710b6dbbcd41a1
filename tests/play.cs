using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test launches the game afresh from the host example's menu scene, with its own saved data.
public abstract class play : IDisposable {
	// The scripts' and the engine's static state as at launch.
	static readonly List<(FieldInfo field, object value)> launch = typeof(Main).Assembly.GetTypes().Concat(typeof(EngineHost).Assembly.GetTypes())
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly).Select(f => (f, f.GetValue(null))).ToList();

	readonly StringWriter output = new StringWriter();
	readonly string folder = Directory.CreateTempSubdirectory().FullName;

	protected play () {
		restart();
	}

	// A new launch that keeps the saved data.
	protected void restart () {
		foreach ((FieldInfo field, object value) in launch) field.SetValue(null, value);
		Console.SetOut(output);
		EngineHost.prefsFile = Path.Combine(folder, "prefs.txt");
		host.start();
	}

	public void Dispose () {
		Directory.Delete(folder, true);
	}

	// What act printed.
	protected string printed (Action act) {
		output.GetStringBuilder().Clear();
		act();
		return output.ToString();
	}

	protected string run (params string[] lines) => printed(() => Array.ForEach(lines, line => host.run(line)));

	protected void toGame () {
		run("click start_game", "frames 2");
	}

	protected static Main main => Main.instance;
	protected static T find<T> (string name) where T : Component => Object.FindObjectsOfType<T>().FirstOrDefault(c => c.name == name);
	protected static string text (string name) => find<GUIText>(name).text;
}
