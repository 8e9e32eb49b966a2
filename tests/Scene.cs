using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test plays one of the example's scenes on a clean engine, with a preferences file of its
/// own, and reads what the engine printed.
/// </summary>
public abstract class Scene : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();
	protected readonly string prefs = Path.GetTempFileName();

	protected Scene(string scene)
	{
		Engine.Reset();
		gui_script.stopescene = false;
		gui_script.kill = false;
		gui_script.HEALTH = 100;
		gui_script.currentscore = 0;
		main_menu.soundbool = true;
		adcall.adesn = 0;
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		Console.SetOut(output);
		Scenes.Build(scene);
	}

	protected static void Frames(int count)
	{
		for (; count > 0; count--)
		{
			Scenes.Frame();
		}
	}

	/// <summary>Clicks in one frame; the next frame draws what the click opened.</summary>
	protected static void Click(float x, float y)
	{
		Engine.Click(x, y);
		Frames(2);
	}

	protected static GameObject Named(string name)
	{
		return Engine.Objects.FirstOrDefault(o => o.name == name);
	}

	protected static bool Drawn(string texture)
	{
		return Engine.drawn.Exists(d => d.texture == texture);
	}

	/// <summary>How many times the engine printed this line.</summary>
	protected int Printed(string line)
	{
		return output.ToString().Split(Environment.NewLine).Count(l => l == line);
	}

	public void Dispose()
	{
		Console.SetOut(console);
		File.Delete(prefs);
		Assert.Empty(Engine.errors);
	}
}
