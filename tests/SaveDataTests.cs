/*
 * Drives GSConfig through its Start message and its static achievement check, then reads
 * PlayerPrefs and the recorded calls to confirm three things: first-run defaults are written,
 * existing progress is left alone, and achievements follow the saved values.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in is static: the tests run one at a time, each from an empty scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SaveDataTests : Menu
{
	static void startConfig()
	{
		// The engine normally invokes Start. SendMessage calls it by name on the new object's
		// components, so each test triggers the first-run setup explicitly.
		new GameObject("GSConfig").AddComponent<GSConfig>().gameObject.SendMessage("Start");
	}

	[Fact]
	public void FirstRunWritesEachGroupOfDefaults()
	{
		startConfig();
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.unlokallcars[0]));
		Assert.Equal("false", PlayerPrefs.GetString(GameEnums.unlokallcars[8]));
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevels));
		Assert.True(PlayerPrefs.HasKey(GameEnums.Score));
		Assert.Equal("false", PlayerPrefs.GetString(GameEnums.Pack4));
		Assert.Equal("false", PlayerPrefs.GetString(GameEnums.downloadfree));
		Assert.Equal("false", PlayerPrefs.GetString(GameEnums.trackBonus[9]));
		Assert.Equal("somegame", PlayerPrefs.GetString("newgamename"));
	}

	[Fact]
	public void SavedProgressIsNeverReset()
	{
		PlayerPrefs.SetString(GameEnums.unlokallcars[0], "true");
		PlayerPrefs.SetString(GameEnums.unlokallcars[3], "true");
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevels, 5);
		PlayerPrefs.SetInt(GameEnums.Score, 700);
		PlayerPrefs.SetString(GameEnums.likedFree, "true");
		// Start runs after these keys already exist, so it must skip them. An overwrite would
		// bring levels back to the first-run value of 1.
		startConfig();
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.unlokallcars[3]));
		Assert.Equal(5, PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevels));
		Assert.Equal(700, PlayerPrefs.GetInt(GameEnums.Score));
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.likedFree));
	}

	static string[] achievements()
	{
		GSConfig.checkAchievments();
		// Each recorded call reads like "UnlockAchievement X". Stripping that prefix leaves the
		// achievement ids in report order.
		return calls.Select(c => c.Replace("UnlockAchievement ", "")).ToArray();
	}

	[Fact]
	public void AchievementsFollowTheSavedThresholds()
	{
		startConfig();
		Assert.Empty(achievements());

		PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevels, 8);
		PlayerPrefs.SetInt(GameEnums.TimeModeUnlockedLevs, 4);
		PlayerPrefs.SetInt(GameEnums.TotalScoreNsr, 9999);
		PlayerPrefs.SetString(GameEnums.unlokallcars[2], "true");
		// The array comparison is ordered, so checkAchievments must report these five in this
		// sequence.
		Assert.Equal(new[] { GSConfig.ACH_1, GSConfig.ACH_2, GSConfig.ACH_5, GSConfig.ACH_6, GSConfig.ACH_7 }, achievements());
	}

	[Fact]
	public void AllCarsAndAllLevelsUnlockTheRest()
	{
		for (int i = 1; i <= 8; i++)
			PlayerPrefs.SetString(GameEnums.unlokallcars[i], "true");
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedLevels, 11);
		PlayerPrefs.SetInt(GameEnums.TimeModeUnlockedLevs, 4);
		PlayerPrefs.SetInt(GameEnums.TotalScoreNsr, 10000);
		// Compared with the previous test, cars 1 to 8, 11 levels and a score of 10000 are
		// expected to raise the count from five to ten.
		string[] got = achievements();
		Assert.Equal(10, got.Length);
		Assert.Contains(GSConfig.ACH_8, got);
		Assert.Contains(GSConfig.ACH_10, got);
	}
}
