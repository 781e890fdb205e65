/// <summary>
/// Reason a level failed; Tracking.LevelFailed sends its name as Reason.
/// </summary>
public enum FailReason
{
	Time = 0,
	Detector = 1,
	Player = 2,
}
