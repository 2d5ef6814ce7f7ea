// Each test starts the game afresh through the example host's commands: an empty scene, no saved
// preferences and no shared game state, with everything printed collected.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Host.Output = output;
		Host.Clear();
		PlayerPrefs.DeleteAll();
		foreach (Type type in new[] { typeof(GameManager), typeof(BgSoundController), typeof(FSCMainScript) })
			type.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		output.GetStringBuilder().Clear();
	}

	public void Dispose()
	{
		Host.Output = Console.Out;
	}

	// Runs host commands and gives what they printed.
	protected string Run(params string[] commands)
	{
		int start = output.GetStringBuilder().Length;
		foreach (string command in commands)
			Program.Execute(command);
		return output.ToString().Substring(start);
	}

	protected string Show(string name)
	{
		return Run("show " + name).Trim();
	}

	protected static GameManager Game
	{
		get { return GameManager.Instance; }
	}

	// Raises one of the billing plug-in's events, as a paid answer from the store would.
	protected static void RaiseBilling(string eventName, params object[] args)
	{
		Delegate handlers = (Delegate)typeof(GoogleIABManager).GetField(eventName, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
		if (handlers != null)
			handlers.DynamicInvoke(args);
	}
}
