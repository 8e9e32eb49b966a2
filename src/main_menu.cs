using UnityEngine;

/// <summary>
/// The sound setting: the enemies' alarm plays only while soundbool is true.
/// </summary>
[System.Serializable]
public class main_menu : MonoBehaviour {
	[System.NonSerialized]
	public static bool soundbool = true;
}
