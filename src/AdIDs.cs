/// <summary>
/// Ids of the online service's boards.
/// </summary>
public class AdIDs
{
	public static string LeaderBoardID
	{
		get { return GSConfig.LB_1; }
	}
}
