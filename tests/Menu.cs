using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// The menu scene of the example, from an empty engine: saved values, then the scene built and
/// started, and clicks each followed by 3 s.
/// </summary>
public class Menu
{
	public Menu()
	{
		Host.Reset();
		BribeviaAdsManager.Instance.calls.Clear();
		MenuPage.lvlselectactive = MenuPage.fromlvlcomplete = GSConfig.isSignG = false;
		Globalvar.levelno = Globalvar.carUpgrade = 0;
		loading.levelName = null;
	}

	public static List<string> calls { get { return BribeviaAdsManager.Instance.calls; } }

	/// <summary>Saved values as pairs of key and value, then the menu opened and run 3 s.</summary>
	public static MenuPage open(params object[] saved)
	{
		for (int i = 0; i < saved.Length; i += 2)
		{
			if (saved[i + 1] is int) PlayerPrefs.SetInt((string)saved[i], (int)saved[i + 1]);
			else PlayerPrefs.SetString((string)saved[i], (string)saved[i + 1]);
		}
		MenuPage page = MenuScene.Build();
		MenuScene.Start();
		Host.Advance(3);
		return page;
	}

	public static void click(params string[] names)
	{
		foreach (string name in names)
		{
			Assert.True(MenuScene.Click(name));
			Host.Advance(3);
		}
	}

	public static bool shown(GUITexture texture)
	{
		return texture.gameObject.activeInHierarchy && texture.color.a > 0;
	}
}
