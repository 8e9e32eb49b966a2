using UnityEngine;

/// <summary>
/// Whether the game is paused; read by the lion when it starts.
/// </summary>
[System.Serializable]
public class pauseGame : MonoBehaviour {
	[System.NonSerialized]
	public static bool p;
}
