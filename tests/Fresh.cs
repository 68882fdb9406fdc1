using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.Loader;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game keeps its state in statics, so each run loads the game, the engine stand-in, the
/// example and these tests again in a load context of its own, with its own PlayerPrefs file.
/// </summary>
class Fresh : AssemblyLoadContext
{
	protected override Assembly Load(AssemblyName name)
	{
		if (name.Name != "Assembly-CSharp" && name.Name != "example" && name.Name != "tests") return null;
		return LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll"));
	}

	/// <summary>A new PlayerPrefs file holding the given key=value lines.</summary>
	public static string NewProfile(params string[] lines)
	{
		string path = Path.GetTempFileName();
		File.WriteAllLines(path, lines);
		return path;
	}

	/// <summary>
	/// Runs body, a lambda that captures nothing, on a fresh game; fails if the game threw. The
	/// profile is by default one that has accepted the store banner.
	/// </summary>
	public static void Run(Action body, string profile = null, string lang = "en_US.UTF-8")
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", profile ?? NewProfile("banner=TRUE"));
		Environment.SetEnvironmentVariable("LANG", lang);
		TextWriter console = Console.Out, error = Console.Error;
		Assembly tests = new Fresh().LoadFromAssemblyPath(typeof(Fresh).Assembly.Location);
		MethodInfo method = body.Method;
		Type type = tests.GetType(method.DeclaringType.FullName);
		try
		{
			type.GetMethod(method.Name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
				.Invoke(method.IsStatic ? null : Activator.CreateInstance(type, true), null);
			tests.GetType("Game").GetMethod("Check").Invoke(null, null);
		}
		catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		finally
		{
			Console.SetOut(console);
			Console.SetError(error);
		}
	}
}

/// <summary>The game as the example starts it, driven by the example's commands.</summary>
static class Game
{
	static StringWriter output, errors = new StringWriter();

	public static void Start(int seed = 1)
	{
		output = new StringWriter();
		Console.SetOut(output);
		Console.SetError(errors);
		Player.Start(seed);
	}

	/// <summary>Runs the commands and returns what the game printed meanwhile.</summary>
	public static string Do(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string command in commands) Player.Execute(command);
		return output.ToString().Substring(from);
	}

	public static cell Cell(string name) { return GameObject.Find(name).GetComponent<cell>(); }

	/// <summary>The first cell of the board, a1 to g7 column by column, that matches.</summary>
	public static cell Find(Func<cell, bool> match) { return cells.cellsObjects.Select(g => g.GetComponent<cell>()).FirstOrDefault(match); }

	public static void Check() { Assert.True(Engine.errors == 0, "The game threw:\n" + errors); }
}
