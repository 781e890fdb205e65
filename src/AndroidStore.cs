/// <summary>
/// Store choice held in Settings.AndroidStore; Google is 0, Amazon is 1.
/// </summary>
public enum AndroidStore
{
	Google = 0,
	Amazon = 1,
}
