using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example's game afresh for each test, with the log kept, and drives it by the
/// example's typed commands.
/// </summary>
public abstract class GameTest
{
	protected readonly List<string> Log = new List<string>();

	protected GameTest()
	{
		Program.Start(null);
		Host.Log = Log.Add;
	}

	// Loads a level with these saved preferences, as a start of the program that goes straight to it.
	protected static void Begin(string level, params object[] prefs)
	{
		for (int i = 0; i < prefs.Length; i += 2)
		{
			if (prefs[i + 1] is string s)
			{
				PlayerPrefs.SetString((string)prefs[i], s);
			}
			else
			{
				PlayerPrefs.SetInt((string)prefs[i], (int)prefs[i + 1]);
			}
		}
		// Static state lives through level loads, as in Unity: what an earlier test left is put back.
		// Variables is there only once a stage select has woken, which its initializer reads.
		if (Selectionstage.INSTENS() != null)
		{
			Variables.Selectmenu = false;
		}
		JumpButton._OnPress = false;
		JumpButton._Action = false;
		Host.Load(new[] { "Logo", "Intro", "play" }.ToList().IndexOf(level));
	}

	protected static string Play(params string[] commands)
	{
		string output = "";
		foreach (string command in commands)
		{
			output += Program.Run(command);
		}
		return output;
	}

	protected static GameObject Find(string name)
	{
		return GameObject.Find(name) ?? GameObject.Find(name + "(Clone)");
	}

	protected static bool Shown(string name)
	{
		return Find(name) != null;
	}

	protected static T Get<T>(string name) where T : Component
	{
		return Find(name).GetComponent<T>();
	}
}
