/// <summary>
/// Two serializable states with fixed integer values 0 and 1.
/// </summary>
[System.Serializable]
public enum PatrolBehaviorState {
	MovingToNextPatrolPoint = 0,
	WaitingForNextMove = 1,
}
