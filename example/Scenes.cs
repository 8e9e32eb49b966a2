// The host's part of the engine, for the example and the tests: builds each scene's objects with
// the values that its scene file would hold (scene files are not part of the project), and plays
// its frames.
using UnityEngine;

public static class Scenes
{
	/// <summary>Builds the scene's objects; false for a scene that it does not know.</summary>
	public static bool Build(string scene)
	{
		switch (scene)
		{
			case "live_manue":
				Menu();
				return true;
			case "selection":
				Selection();
				return true;
			case "hunt":
				Hunt();
				return true;
		}
		return false;
	}

	/// <summary>Plays one frame; a load of the live_manue level puts that scene in place of this one.</summary>
	public static void Frame()
	{
		Engine.Step();
		if (Application.requestedLevel == "live_manue")
		{
			Application.requestedLevel = null;
			Engine.Clear();
			Menu();
		}
	}

	static void Menu()
	{
		GameObject menu = new GameObject("Menu");
		menu.AddComponent<AudioSource>().Play();
		menu.AddComponent<adcall>();
		live_manue script = menu.AddComponent<live_manue>();
		script.progressBarEmpty = Blank("progressBarEmpty");
		script.progressBarFull = Blank("progressBarFull");
		script.loadingtexture = Blank("loadingtexture");
		script.sharebtn.normal.background = Blank("sharebtn");
		script.level1 = new Rect(170, 210, 110, 100);
		script.level2 = new Rect(330, 210, 110, 100);
		script.level3 = new Rect(500, 210, 110, 100);
		script.level4 = new Rect(170, 320, 110, 100);
		script.level5 = new Rect(330, 320, 110, 100);
		script.level6 = new Rect(500, 320, 110, 100);
		script.levelFramePos = new Rect(80, 80, 670, 400);
		script.backPos = new Rect(10, 438, 104, 40);
		script.backPos1 = script.backPos;
	}

	static void Selection()
	{
		new GameObject("Selection").AddComponent<slectionscript>().StarActiveTexture = Blank("StarActiveTexture");
		new GameObject("Elephant");
		new GameObject("Stag");
		GameObject lion = new GameObject("Lion");
		new GameObject("Wolf");
		Cemra_rotation camera = Place("Camera", 0, 5, -20).AddComponent<Cemra_rotation>();
		camera.target = lion.transform;
		camera.rotation_angle = 1;
	}

	/// <summary>The player at the origin, and each enemy in an area of its own, 1000 units apart.</summary>
	static void Hunt()
	{
		GameObject player = new GameObject("Player");
		player.AddComponent<AudioSource>();
		Transform target = player.transform;

		Loinscript lion = Enemy("Lion", 1000).AddComponent<Loinscript>();
		lion.Target = target;
		lion.tex = Blank("Lion tex");

		dragon_script dragon = Enemy("Dragon", 2000).AddComponent<dragon_script>();
		dragon.Target = target;
		dragon.tex = Blank("Dragon tex");
		dragon.thisEffect = Fire("Dragon");
		Waypoints("point", 2000);

		dragon_iner_script inerDragon = Enemy("InerDragon", 3000).AddComponent<dragon_iner_script>();
		inerDragon.Target = target;
		inerDragon.tex = Blank("InerDragon tex");
		inerDragon.thisEffect = Fire("InerDragon");
		Waypoints("inerpoint", 3000);

		fly_dragon_script1 flyDragon = Enemy("FlyDragon", 4000).AddComponent<fly_dragon_script1>();
		flyDragon.Target = target;
		flyDragon.tex = Blank("FlyDragon tex");
		flyDragon.thisEffect = Fire("FlyDragon");
		Waypoints("flypoint", 4000);
		Place("Bird", 4000, 10, 0).AddComponent<movment>();

		simple_dragon_script1 simpleDragon = Enemy("SimpleDragon", 5000).AddComponent<simple_dragon_script1>();
		simpleDragon.Target = target;
		simpleDragon.tex = Blank("SimpleDragon tex");
		simpleDragon.thisEffect = Fire("SimpleDragon");

		Place("Bullet", 0, 0, -5000).tag = "Bullet";
	}

	/// <summary>An enemy whose fly_breath clip is 4 s long.</summary>
	static GameObject Enemy(string name, float x)
	{
		GameObject enemy = Place(name, x, 0, 0);
		enemy.AddComponent<Animation>()["fly_breath"].length = 4;
		return enemy;
	}

	static GameObject Fire(string owner)
	{
		GameObject fire = new GameObject(owner + "Fire");
		fire.SetActive(false);
		return fire;
	}

	/// <summary>Four waypoints at the corners of a 40 by 40 square around x.</summary>
	static void Waypoints(string prefix, float x)
	{
		Place(prefix + 1, x + 20, 0, 20);
		Place(prefix + 2, x - 20, 0, 20);
		Place(prefix + 3, x - 20, 0, -20);
		Place(prefix + 4, x + 20, 0, -20);
	}

	static GameObject Place(string name, float x, float y, float z)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, z);
		return o;
	}

	static Texture2D Blank(string name)
	{
		return new Texture2D { name = name };
	}
}
