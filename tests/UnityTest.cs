using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's state is static, as Unity's is, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test on an empty scene with nothing saved.</summary>
public abstract class UnityTest
{
	protected UnityTest()
	{
		File.Delete("PlayerPrefs.txt");
		GameObject.scene.Clear();
		Application.loadedLevelName = null;
		Input.mouseButtonDown = -1;
		Screen.width = 640;
		Screen.height = 480;
		GUI.enabled = true;
		GUI.color = Color.white;
		GUI.skin = ScriptableObject.CreateInstance<GUISkin>();
		GUI.drawn.Clear();
		Event.current = new Event { type = EventType.Repaint };
	}

	protected static void Save(string prefs) { File.WriteAllText("PlayerPrefs.txt", prefs); }

	/// <summary>What Unity sends when the object loads.</summary>
	protected static void Load(GameObject go)
	{
		go.SendMessage("Main");
		go.SendMessage("Start");
	}

	protected static string Output(Action action)
	{
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try { action(); }
		finally { Console.SetOut(console); }
		return output.ToString().Trim();
	}
}
