// Stand-in for the ad and achievement service (BribeviaAdsManager, BribeviaReadXML, GameState): no
// ads and no online service. Each call logs one line and is kept in calls, for its callers to read.
using System.Collections.Generic;
using UnityEngine;

public enum GameState
{
	MENU,
	UPGRADE
}

public class BribeviaReadXML
{
	public readonly List<string> calls = new List<string>();

	protected void record(string call)
	{
		Debug.Log(call);
		calls.Add(call);
	}

	public void UnlockAchievement(string id)
	{
		record("UnlockAchievement " + id);
	}
}

public class BribeviaAdsManager : BribeviaReadXML
{
	public static readonly BribeviaAdsManager Instance = new BribeviaAdsManager();

	public void ShowAd(GameState state) { record("ShowAd " + state); }
	public void ShowMoreGames() { record("ShowMoreGames"); }
	public void ShowAchievements() { record("ShowAchievements"); }
	public void ShowLeaderBoard(string id) { record("ShowLeaderBoard " + id); }
}
