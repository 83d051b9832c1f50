/// <summary>
/// Keys of the saved values in PlayerPrefs; each key is the name that it stands under here.
/// </summary>
public class GameEnums
{
	public static string TotalUnlockedLevels = "TotalUnlockedLevels";
	public static string TimeModeUnlockedLevs = "TimeModeUnlockedLevs";
	public static string TotalScoreNsr = "TotalScoreNsr";
	public static string Score = "Score";
	public static string Pack1 = "Pack1";
	public static string Pack2 = "Pack2";
	public static string Pack3 = "Pack3";
	public static string Pack4 = "Pack4";
	public static string likedFree = "likedFree";
	public static string sharefree = "sharefree";
	public static string downloadfree = "downloadfree";
	public static string[] unlokallcars = {"unlokallcars0","unlokallcars1","unlokallcars2","unlokallcars3","unlokallcars4","unlokallcars5","unlokallcars6","unlokallcars7","unlokallcars8"};
	public static string[] trackBonus = {"trackBonus0","trackBonus1","trackBonus2","trackBonus3","trackBonus4","trackBonus5","trackBonus6","trackBonus7","trackBonus8","trackBonus9"};
}
