/// <summary>
/// Receives StateReporter's animator state entries and exits as short name hashes.
/// </summary>
public interface IStateReporterListener
{
	void Enter(int nameHash);
	void Exit(int nameHash);
}
