/// <summary>
/// Shop panel: opens and closes like Options, and readies the next round when a run ends.
/// </summary>
public class Shop : Panel {
	public Statistics Statistics;
	
	/// <summary>
	/// Gives back the hearts a round starts with, so that the next run can end too.
	/// </summary>
	public void SetModeUpgrade()
	{
		Statistics.HeartCount = Statistics.HeartStart;
	}
}
