/*
 * Seeds default save values in PlayerPrefs on first start, records Google Play Games sign-in in a
 * static flag, and unlocks achievements by comparing stored progress against fixed thresholds.
 * Start writes each group of defaults only when that group's first key is missing, so existing
 * progress is kept. checkAchievments is static and reads PlayerPrefs directly, so it relies on
 * those keys having been seeded. It requests every qualifying achievement each time it runs.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour 
{
	
	/// <summary>
	/// Set to true by the sign-in success handler; nothing in this class sets it back to false.
	/// </summary>
	public static bool isSignG;
	
	/// <summary>
	/// Identifiers passed to UnlockAchievement; ACH_1 to ACH_10 map one to one onto the ten checks
	/// in checkAchievments.
	/// </summary>
	public static string LB_1 = "LEADERBOARD_ID_1";
	public static string ACH_1 = "ACHIEVEMENT_ID_1";
	public static string ACH_2 = "ACHIEVEMENT_ID_2";
	public static string ACH_3 = "ACHIEVEMENT_ID_3";
	public static string ACH_4 = "ACHIEVEMENT_ID_4";
	public static string ACH_5 = "ACHIEVEMENT_ID_5";
	public static string ACH_6 = "ACHIEVEMENT_ID_6";
	public static string ACH_7 = "ACHIEVEMENT_ID_7";
	public static string ACH_8 = "ACHIEVEMENT_ID_8";
	public static string ACH_9 = "ACHIEVEMENT_ID_9";
	public static string ACH_10 = "ACHIEVEMENT_ID_10";

	/// <summary>
	/// Sets the unlocked level count to 11, the highest level threshold that checkAchievments
	/// tests.
	/// </summary>
	private void unlockelevels()
	{
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevels, 11);
	}
	private void Start ()
	{
		// Only the first car key is tested. Car 0 starts unlocked and cars 1 to 8 start locked,
		// stored as the strings "true" and "false" that checkAchievments compares against.
		if(!PlayerPrefs.HasKey(GameEnums.unlokallcars[0]))
		{
			PlayerPrefs.SetString(GameEnums.unlokallcars[0],"true");
			PlayerPrefs.SetString(GameEnums.unlokallcars[1],"false");
			PlayerPrefs.SetString(GameEnums.unlokallcars[2],"false");
			PlayerPrefs.SetString(GameEnums.unlokallcars[3],"false");
			PlayerPrefs.SetString(GameEnums.unlokallcars[4],"false");
			PlayerPrefs.SetString(GameEnums.unlokallcars[5],"false");
			PlayerPrefs.SetString(GameEnums.unlokallcars[6],"false");
			PlayerPrefs.SetString(GameEnums.unlokallcars[7],"false");
			PlayerPrefs.SetString(GameEnums.unlokallcars[8],"false");
		}
		
		// Level progress starts at 1, so ACH_1 needs at least one further unlock to reach a count
		// of 2.
		if(!PlayerPrefs.HasKey(GameEnums.TotalUnlockedLevels))
		{
			PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevels,1);
		}
		if(!PlayerPrefs.HasKey(GameEnums.Score))
		{
			PlayerPrefs.SetInt(GameEnums.Score,0);
		}
		// Each group is guarded by its first key only, so if that key exists the other keys in the
		// group are not written, even when they are missing.
		if(!PlayerPrefs.HasKey(GameEnums.Pack1))
		{
			PlayerPrefs.SetString(GameEnums.Pack1,"false");
			PlayerPrefs.SetString(GameEnums.Pack2,"false");
			PlayerPrefs.SetString(GameEnums.Pack3,"false");
			PlayerPrefs.SetString(GameEnums.Pack4,"false");
		}
		if(!PlayerPrefs.HasKey(GameEnums.likedFree))
		{
			PlayerPrefs.SetString(GameEnums.likedFree,"false");
			PlayerPrefs.SetString(GameEnums.sharefree,"false");
			PlayerPrefs.SetString(GameEnums.downloadfree,"false");
		}
		if(!PlayerPrefs.HasKey(GameEnums.trackBonus[0]))
		{
			PlayerPrefs.SetString(GameEnums.trackBonus[0],"false");
			PlayerPrefs.SetString(GameEnums.trackBonus[1],"false");
			PlayerPrefs.SetString(GameEnums.trackBonus[2],"false");
			PlayerPrefs.SetString(GameEnums.trackBonus[3],"false");
			PlayerPrefs.SetString(GameEnums.trackBonus[4],"false");
			PlayerPrefs.SetString(GameEnums.trackBonus[5],"false");
			PlayerPrefs.SetString(GameEnums.trackBonus[6],"false");
			PlayerPrefs.SetString(GameEnums.trackBonus[7],"false");
			PlayerPrefs.SetString(GameEnums.trackBonus[8],"false");
			PlayerPrefs.SetString(GameEnums.trackBonus[9],"false");
		}
		if(!PlayerPrefs.HasKey("newgamename"))
		{
			PlayerPrefs.SetString("newgamename","somegame");
		}
		if(!PlayerPrefs.HasKey("oldgames"))
		{
			PlayerPrefs.SetString("oldgames","alloldgames");
		}
		
	}
	
	
	
	
	private void Update () 
	{
	}
	/// <summary>
	/// Subscribing in OnEnable and unsubscribing in OnDisable stops the static event from calling
	/// this component while it is disabled or after it is destroyed.
	/// </summary>
	private void OnEnable()
	{
		Prime31.GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
	}
	private void OnDisable()
	{
		Prime31.GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
	}
	
	private void  authenticationSucceededEvent( string param  )
	{
		isSignG = true;
	}


	/// <summary>
	/// Each check that passes calls UnlockAchievement again on every call, because no record of
	/// earlier unlocks is kept here.
	/// </summary>
	public static void checkAchievments()
	{
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevels) >= 2)
		{
			((BribeviaReadXML)BribeviaAdsManager.Instance).UnlockAchievement(GSConfig.ACH_1);
		}
		
		// TimeModeUnlockedLevs and TotalScoreNsr are not seeded in Start; when they are absent,
		// GetInt returns 0 and these checks fail.
		if(PlayerPrefs.GetInt(GameEnums.TimeModeUnlockedLevs) >= 4)
		{
			((BribeviaReadXML)BribeviaAdsManager.Instance).UnlockAchievement(GSConfig.ACH_2);
		}
		
		
		if(PlayerPrefs.GetInt(GameEnums.TotalScoreNsr) >= 10000)
		{
			((BribeviaReadXML)BribeviaAdsManager.Instance).UnlockAchievement(GSConfig.ACH_3);
		}
		
		
		if(PlayerPrefs.GetString(GameEnums.unlokallcars[1]) == "true")
		{
			((BribeviaReadXML)BribeviaAdsManager.Instance).UnlockAchievement(GSConfig.ACH_4);
		}
		
		
		// The level thresholds 2, 6, 8, 10 and 11 are checked independently, so a count of 8
		// unlocks ACH_1, ACH_5 and ACH_7 in one call.
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevels) >= 6)
		{
			((BribeviaReadXML)BribeviaAdsManager.Instance).UnlockAchievement(GSConfig.ACH_5);
		}
		
		
		if(PlayerPrefs.GetString(GameEnums.unlokallcars[2]) == "true")
		{
			((BribeviaReadXML)BribeviaAdsManager.Instance).UnlockAchievement(GSConfig.ACH_6);
		}
		
		
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevels) >= 8)
		{
			((BribeviaReadXML)BribeviaAdsManager.Instance).UnlockAchievement(GSConfig.ACH_7);
		}
		
		
		// Requires cars 1 to 8 all to be stored as exactly "true"; car 0 is not checked.
		if(PlayerPrefs.GetString(GameEnums.unlokallcars[1]) == "true" && PlayerPrefs.GetString(GameEnums.unlokallcars[2]) == "true" && PlayerPrefs.GetString(GameEnums.unlokallcars[3]) == "true" && PlayerPrefs.GetString(GameEnums.unlokallcars[4]) == "true" && PlayerPrefs.GetString(GameEnums.unlokallcars[5]) == "true" && PlayerPrefs.GetString(GameEnums.unlokallcars[6]) == "true" && PlayerPrefs.GetString(GameEnums.unlokallcars[7]) == "true" && PlayerPrefs.GetString(GameEnums.unlokallcars[8]) == "true")
		{
			((BribeviaReadXML)BribeviaAdsManager.Instance).UnlockAchievement(GSConfig.ACH_8);
		}
		
		
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevels) >= 10)
		{
			((BribeviaReadXML)BribeviaAdsManager.Instance).UnlockAchievement(GSConfig.ACH_9);
		}
		
		
		if(PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevels) >= 11)
		{
			((BribeviaReadXML)BribeviaAdsManager.Instance).UnlockAchievement(GSConfig.ACH_10);
		}
	}

}
