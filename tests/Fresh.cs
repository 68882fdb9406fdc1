using System;
using System.IO;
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

	public static string NewProfile() { return Path.GetTempFileName(); }

	/// <summary>Runs body, a lambda that captures nothing, on a fresh game; fails if the game threw.</summary>
	public static void Run(Action body, string profile = null, string lang = "en_US.UTF-8")
	{
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", profile ?? NewProfile());
		Environment.SetEnvironmentVariable("LANG", lang);
		TextWriter console = Console.Out;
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
		finally { Console.SetOut(console); }
	}
}

/// <summary>The game as the example starts it, driven by the example's commands.</summary>
static class Game
{
	static StringWriter output;

	public static void Start(int seed = 1)
	{
		output = new StringWriter();
		Console.SetOut(output);
		Player.Start(seed);
	}

	/// <summary>Runs the commands and returns what the game printed meanwhile.</summary>
	public static string Do(params string[] commands)
	{
		int from = output.GetStringBuilder().Length;
		foreach (string command in commands) Player.Execute(command);
		return output.ToString().Substring(from);
	}

	public static void Check() { Assert.Equal(0, Engine.errors); }
}
