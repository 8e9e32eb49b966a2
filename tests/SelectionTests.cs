/*
 * Checks the selection scene: Next and Back click the right and left arrows at fixed screen
 * points, Shown finds the one active animal among four, and Stars counts the star textures drawn
 * under a level tile. Preferences written to the prefs file before the first click set up each
 * animal's locks and each level's score. Each test starts from a freshly built scene.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class SelectionTests : Scene
{
	public SelectionTests() : base("selection")
	{
	}

	static string Shown()
	{
		// Single throws unless exactly one of the four is active, so every check also proves that
		// the other three are hidden.
		return new[] { "Lion", "Stag", "Wolf", "Elephant" }.Single(name => Named(name).activeSelf);
	}

	static void Next()
	{
		Click(700, 250);
	}

	static void Back()
	{
		Click(150, 250);
	}

	/// <summary>How many star slots of that texture the tile at x, y shows.</summary>
	static int Stars(string texture, float x, float y)
	{
		// A tile's star row is drawn 150 below its y, between its x and x + 100; for the tile at
		// (170, 210), that means stars at y 360 with x from 171 to 269.
		return Engine.drawn.Count(d => d.texture == texture && d.rect.y == y + 150 && d.rect.x > x && d.rect.x < x + 100);
	}

	[Fact]
	public void NextStepsFromTheLionToTheElephant()
	{
		Frames(1);
		Assert.Equal("Lion", Shown());
		Assert.False(Drawn("left_arrow"));
		Next();
		Assert.Equal("Stag", Shown());
		Next();
		Assert.Equal("Wolf", Shown());
		Next();
		Assert.Equal("Elephant", Shown());
		Assert.False(Drawn("right_arrow"));
		Assert.True(Drawn("left_arrow"));
	}

	[Fact]
	public void BackStepsBackAndNextGoesOnFromThere()
	{
		Next();
		Next();
		Next();
		Back();
		Assert.Equal("Wolf", Shown());
		Back();
		Assert.Equal("Stag", Shown());
		Next();
		Assert.Equal("Wolf", Shown());
		Back();
		Back();
		Assert.Equal("Lion", Shown());
		Assert.False(Drawn("left_arrow"));
		Next();
		Assert.Equal("Stag", Shown());
	}

	[Fact]
	public void EscapeLoadsTheMainMenu()
	{
		Engine.Press(KeyCode.Escape);
		Frames(1);
		Assert.NotNull(Named("Menu"));
		// One frame after Escape, the menu scene's object exists and the selection scene's object
		// is gone.
		Assert.Null(Named("Selection"));
	}

	[Fact]
	public void LevelOfTheAnimalShownLoadsAndTheAnimalIsSaved()
	{
		Next();
		Click(400, 420);
		Assert.True(Drawn("LevelsMenu/level screen"));
		Click(200, 250);
		Assert.Equal("1", Application.requestedLevel);
		Assert.True(Drawn("loading"));
		Assert.Equal(1, Printed("Handheld.StartActivityIndicator()"));
		PlayerPrefs.Save();
		string[] saved = File.ReadAllLines(prefs);
		// The keys are expected exactly as spelled here: the chosen animal, and level 1 of the
		// Elephant's locks.
		Assert.Contains("animaltyoe=stag", saved);
		Assert.Contains("ElephantLockedLevel1=1", saved);
		Click(50, 450);
		Assert.False(Drawn("LevelsMenu/level screen"));
	}

	[Fact]
	public void EachAnimalHasLocksOfItsOwn()
	{
		// The lock saved for the Wolf does not open the Lion's level 2; after two Next clicks the
		// Wolf's map has one lock fewer, and the same tile requests level 2.
		File.WriteAllText(prefs, "WolfLockedLevel2=1\n");
		Click(400, 420);
		Assert.Equal(5, Engine.drawn.Count(d => d.texture == "LevelsMenu/lock"));
		Click(360, 250);
		Assert.Null(Application.requestedLevel);
		Click(50, 450);
		Next();
		Next();
		Click(400, 420);
		Assert.Equal(4, Engine.drawn.Count(d => d.texture == "LevelsMenu/lock"));
		Click(360, 250);
		Assert.Equal("2", Application.requestedLevel);
	}

	[Fact]
	public void StarsShowTheLevelScoreOnUnlockedLevelsOnly()
	{
		// Scores of 50, 49, 10 and 9 give 3, 2, 1 and 0 lit stars; level 4 is unlocked and so
		// shows three off-stars, while level 5 is still locked and shows no stars despite its
		// score of 50.
		File.WriteAllText(prefs, "LoinLockedLevel2=1\nLoinLockedLevel3=1\nLoinLockedLevel4=1\nlevel1=50\nlevel2=49\nlevel3=10\nlevel4=9\nlevel5=50\n");
		Click(400, 420);
		Assert.Equal(3, Stars("StarActiveTexture", 170, 210));
		Assert.Equal(2, Stars("StarActiveTexture", 330, 210));
		Assert.Equal(1, Stars("StarActiveTexture", 500, 210));
		Assert.Equal(0, Stars("StarActiveTexture", 170, 319));
		Assert.Equal(3, Stars("off-stars", 170, 319));
		Assert.Equal(0, Stars("StarActiveTexture", 330, 319) + Stars("off-stars", 330, 319));
	}

	[Fact]
	public void CameraTurnsAroundTheLionOneDegreeAFrame()
	{
		Frames(90);
		Vector3 camera = Named("Camera").transform.position;
		// After 90 frames at one degree a frame, the camera has made a quarter turn and is at
		// (-20, 5, 0).
		Assert.Equal(-20f, camera.x, 0.01f);
		Assert.Equal(5f, camera.y, 0.01f);
		Assert.Equal(0f, camera.z, 0.01f);
	}
}
