/// <summary>
/// Four serializable enum values with fixed integers 0 to 3.
/// </summary>
[System.Serializable]
public enum Animalselection {
	elephant = 0,
	stag = 1,
	loin = 2,
	wolf = 3,
}
