// The example program: builds one scene (live_manue, selection or hunt) and plays it on the
// commands that it reads from standard input, one a line, until the input ends or the game quits.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// A missing or extra argument, or a scene name that does not build, ends the run with exit
		// code 2 before any input is read.
		if (args.Length != 1 || !Scenes.Build(args[0]))
		{
			Console.Error.WriteLine("usage: dotnet run --project example -- live_manue|selection|hunt");
			return 2;
		}
		// Quitting is checked before each read, so a command that quits the game stops the loop
		// without reading another line.
		for (string line; !Application.quitting && (line = Console.ReadLine()) != null;)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			// A bad number, a missing word, an unknown key name or an absent object name makes the
			// parse, index, Enum.Parse or First call throw; the exception is reported for that
			// line and reading goes on.
			try
			{
				if (words.Length > 0 && !Run(words))
				{
					Console.Error.WriteLine("unknown command: " + line);
				}
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is InvalidOperationException)
			{
				Console.Error.WriteLine("cannot do: " + line);
			}
		}
		// The preferences are written once, after input ends or the game quits.
		PlayerPrefs.Save();
		return 0;
	}

	static bool Run(string[] words)
	{
		switch (words[0])
		{
			case "frames":
				// For example, "frames 3" runs three frames, stopping early if one of them quits
				// the game.
				for (int n = int.Parse(words[1]); n > 0 && !Application.quitting; n--)
				{
					Scenes.Frame();
				}
				return true;
			case "click":
				Engine.Click(float.Parse(words[1]), float.Parse(words[2]));
				return true;
			case "key":
				Engine.Press(Enum.Parse<KeyCode>(words[1]));
				return true;
			case "gui":
				Engine.drawn.ForEach(Console.WriteLine);
				return true;
			case "move":
				Named(words[1]).transform.position = new Vector3(float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4]));
				return true;
			case "hit":
				// "hit Lion" touches the object named Bullet to the one named Lion.
				Engine.Touch(Named("Bullet"), Named(words[1]));
				return true;
			case "state":
				foreach (GameObject o in Engine.Objects)
				{
					Animation animation = o.GetComponent<Animation>();
					Console.WriteLine(o.name + (o.activeSelf ? " active " : " inactive ") + o.transform.position + " " + (animation?.playing ?? "-"));
				}
				Console.WriteLine("HEALTH " + gui_script.HEALTH + " currentscore " + gui_script.currentscore);
				return true;
		}
		return false;
	}

	/// <summary>The object of that name, active or not.</summary>
	static GameObject Named(string name)
	{
		// First throws InvalidOperationException when no object has the name, which Main reports
		// as "cannot do".
		return Engine.Objects.First(o => o.name == name);
	}
}
