using UnityEngine;

/// <summary>
/// The hunt level's shared state: whether the scene is stopped, the score, the player's health,
/// and whether the alarm is silenced as soon as it starts.
/// </summary>
[System.Serializable]
public class gui_script : MonoBehaviour {
	[System.NonSerialized]
	public static bool stopescene;
	[System.NonSerialized]
	public static int currentscore;
	[System.NonSerialized]
	public static int HEALTH = 100;
	[System.NonSerialized]
	public static bool kill;
}
