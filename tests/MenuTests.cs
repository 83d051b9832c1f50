using UnityEngine;
using Xunit;

public class MenuTests : Menu
{
	[Fact]
	public void OpeningShowsTheMainMenuScaledToTheScreen()
	{
		// The screen size must be set before open so that building and starting see it; the
		// constructor's Host.Reset brings it back to 1280x720 for the next test.
		Screen.width = 1920;
		Screen.height = 1080;
		MenuPage m = open(GameEnums.TotalScoreNsr, 1200, GameEnums.likedFree, "true");
		// The key is never saved here, and a missing key reads 0, so the scene itself must store
		// 1.
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevels));
		Assert.Equal("$ 1200", m.scoretext.text);
		Assert.False(m.CarNameTxt.gameObject.activeSelf || m.CarPriceTxt.gameObject.activeSelf || m.NoMoney_txt.gameObject.activeSelf);
		Assert.True(shown(m.menutitle) && shown(m.menuracebtn));
		Assert.False(shown(m.lvltitle) || shown(m.ugtitle));
		// Exactly one call is expected, because the constructor cleared the list.
		Assert.Equal(new[] { "ShowAd MENU" }, calls);
		Assert.False(m.likebtn.enabled);
		Assert.True(m.sharebtn.enabled && m.downloadbtn.enabled);
		Rect inset = m.menuracebtn.pixelInset;
		// MenuScene.texture gives every button a 56x32 inset; at 1920/1280 = 1.5 that becomes
		// 84x48, and centring it on its position gives -42, -24.
		Assert.Equal(-42, inset.x, 0.001f);
		Assert.Equal(-24, inset.y, 0.001f);
		Assert.Equal(84, inset.width, 0.001f);
		Assert.Equal(48, inset.height, 0.001f);
		// The background is expected to cover the whole 1920x1080 screen, centred.
		Assert.Equal(new Rect(-960, -540, 1920, 1080), GameObject.Find("BG").guiTexture.pixelInset);
	}

	[Fact]
	public void AfterALevelTheMenuOpensOnTheShowroomOnce()
	{
		// The flag is static, so it is set before open; the constructor clears it again for other
		// tests.
		MenuPage.fromlvlcomplete = true;
		MenuPage m = open();
		Assert.True(shown(m.ugtitle));
		Assert.False(shown(m.menutitle));
		Assert.False(MenuPage.fromlvlcomplete);
	}

	[Fact]
	public void BackgroundVehiclesLoop()
	{
		MenuPage m = open();
		// open already ran the clock to 3 s, so these checks fall at 16 s, 18 s and 33 s.
		Host.Advance(13);
		Assert.Equal(m.truckleftposs.transform.position.x, m.truck1.transform.position.x);
		Host.Advance(2);
		Assert.Equal(m.truckmainposs.transform.position.x, m.truck1.transform.position.x);
		Host.Advance(15);
		Assert.Equal(m.truckleftposs.transform.position.x, m.truck1.transform.position.x);
	}

	[Fact]
	public void RaceShowsOnlyTheUnlockedLevels()
	{
		MenuPage m = open(GameEnums.TotalUnlockedLevels, 3);
		click("menuracebtn");
		Assert.True(shown(m.lvltitle));
		Assert.False(shown(m.menutitle));
		// lvlunlocks[i] is the button of level i + 1, so with 3 unlocked only indices 0 to 2 stay
		// active.
		for (int i = 0; i < 10; i++)
			Assert.Equal(i < 3, m.lvlunlocks[i].gameObject.activeSelf);
	}

	[Fact]
	public void PagesLeadToEachOtherAndBack()
	{
		MenuPage m = open();
		click("menuracebtn", "lvloptionbtn");
		Assert.True(shown(m.settitle));
		click("setaboutbtn");
		Assert.True(shown(m.abouttitle));
		click("aboutclose");
		Assert.False(shown(m.abouttitle));
		Assert.Equal(0.5f, m.settitle.color.a);
		click("setbakbtn");
		Assert.False(shown(m.settitle));
		Assert.True(shown(m.lvloptionbtn) && shown(m.lvltitle));
		click("lvlbackbtn");
		Assert.True(shown(m.menutitle));
		Assert.False(shown(m.lvltitle));
	}

	[Fact]
	public void AnUnlockedLevelOpensTheShowroomThenTheAd()
	{
		MenuPage m = open();
		click("menuracebtn", "level2");
		// Level 2 is not yet unlocked here, since opening leaves TotalUnlockedLevels at 1, so
		// levelno stays 0.
		Assert.Equal(0, Globalvar.levelno);
		Assert.True(shown(m.lvltitle));
		// Click is called directly so that the clock has not moved; the two advances then place
		// the ad between 1.4 s and 1.6 s after the click.
		Assert.True(MenuScene.Click("level1"));
		Host.Advance(1.4f);
		Assert.DoesNotContain("ShowAd UPGRADE", calls);
		Host.Advance(0.2f);
		Assert.Contains("ShowAd UPGRADE", calls);
		Assert.Equal(1, Globalvar.levelno);
		Assert.Equal("lvl1_Vallavex", loading.levelName);
		Assert.Equal("VANDEN PLUS 1200", m.CarNameTxt.text);
		// At 2.6 s after the click, the showroom is expected to have replaced the level page.
		Host.Advance(1);
		Assert.True(shown(m.ugtitle));
		Assert.False(shown(m.lvltitle));
	}

	[Fact]
	public void ArrowsBrowseTheCars()
	{
		MenuPage m = open();
		click("menuracebtn", "level1", "ugleftarow");
		Assert.Equal(0, GameObject.Find("DarknessFlash").particleEmitter.emitted);
		click("ugrightbtn");
		Assert.Equal("SUNBEAM HORIZON 2CV", m.CarNameTxt.text);
		Assert.Equal("$35000", m.CarPriceTxt.text);
		Assert.Equal("BUY BTTN", m.ugbuybtn.texture.name);
		Assert.Equal("details2", m.ugcardetails.texture.name);
		Assert.False(m.ugallcars[0].activeSelf);
		Assert.Equal(2, GameObject.Find("DarknessSmoke").particleEmitter.emitted);
		click("ugleftarow");
		Assert.Equal("VANDEN PLUS 1200", m.CarNameTxt.text);
		Assert.Equal("", m.CarPriceTxt.text);
		Assert.Equal("play", m.ugbuybtn.texture.name);
		Assert.Equal("details1", m.ugcardetails.texture.name);
		Assert.True(m.ugallcars[0].activeSelf);
	}

	[Fact]
	public void BrowsingStopsAtTheLastCar()
	{
		MenuPage m = open();
		click("menuracebtn", "level1");
		// Eight clicks from the first of eight cars go past the last one, so the index must stay
		// at 7.
		for (int i = 0; i < 8; i++)
			click("ugrightbtn");
		Assert.Equal("SPEED BLAZER", m.CarNameTxt.text);
		Assert.Equal("details8", m.ugcardetails.texture.name);
		Assert.True(m.ugallcars[7].activeSelf);
	}

	[Fact]
	public void BuyingTakesTheCostWhenThereIsEnoughMoney()
	{
		// Two right arrows reach the third car (unlokallcars[2]); the fall from 100000 to 35000
		// means it costs 65000.
		MenuPage m = open(GameEnums.TotalScoreNsr, 100000);
		click("menuracebtn", "level1", "ugrightbtn", "ugrightbtn", "ugbuybtn");
		Assert.Equal("true", PlayerPrefs.GetString(GameEnums.unlokallcars[2]));
		Assert.Equal(35000, PlayerPrefs.GetInt(GameEnums.TotalScoreNsr));
		Assert.Equal("$ 35000", m.scoretext.text);
		Assert.Equal("play", m.ugbuybtn.texture.name);
		click("ugrightbtn");
		// Clicked directly so that the message can be seen before it hides, 2 s later.
		Assert.True(MenuScene.Click("ugbuybtn"));
		Assert.Equal("NOT ENOUGH MONEY TO BUY", m.NoMoney_txt.text);
		Assert.True(m.NoMoney_txt.gameObject.activeSelf);
		Assert.Equal("false", PlayerPrefs.GetString(GameEnums.unlokallcars[3]));
		Assert.Equal(35000, PlayerPrefs.GetInt(GameEnums.TotalScoreNsr));
		Host.Advance(2);
		Assert.False(m.NoMoney_txt.gameObject.activeSelf);
	}

	[Fact]
	public void AnOwnedCarStartsTheRace()
	{
		open();
		click("menuracebtn", "level1", "ugbuybtn");
		Assert.Equal(1, Globalvar.carUpgrade);
		Assert.Equal("lvl1_Vallavex", loading.levelName);
		Assert.Equal("loading", Application.loadedLevelName);
		// LoadLevel calls Host.EndScene, which removes every object of the scene.
		Assert.Empty(Host.objects);
	}

	[Fact]
	public void ShowroomBackReturnsToLevelSelect()
	{
		MenuPage m = open();
		click("menuracebtn", "level1", "ugbakbtn");
		Assert.False(shown(m.ugtitle) || m.ugbox.activeSelf || m.CarNameTxt.gameObject.activeSelf);
		Assert.True(shown(m.lvltitle));
		click("level1");
		Assert.True(shown(m.ugtitle));
	}

	[Fact]
	public void StoreOpensFromTheShowroomAndGoesBack()
	{
		MenuPage m = open();
		click("menuracebtn", "level1", "ugstorebtn");
		Assert.True(shown(m.stortitle) && shown(m.propak));
		Assert.False(shown(m.ugtitle) || m.CarNameTxt.gameObject.activeSelf);
		click("storfreecoinsbtn");
		Assert.True(shown(m.likebg));
		Assert.False(shown(m.propak));
		click("storbuycoinsbtn");
		Assert.True(shown(m.propak));
		Assert.False(shown(m.likebg));
		click("storbakbtn");
		Assert.True(shown(m.ugtitle));
		Assert.False(shown(m.stortitle));
	}

	[Fact]
	public void SignInIsHeardWhileTheSceneRuns()
	{
		open();
		Prime31.GPGManager.reportAuthenticationSucceeded("player");
		Assert.True(GSConfig.isSignG);
		GSConfig.isSignG = false;
		// After the scene ends, a second sign-in report is expected to leave the flag unset.
		Application.LoadLevel("loading");
		Prime31.GPGManager.reportAuthenticationSucceeded("player");
		Assert.False(GSConfig.isSignG);
	}

	[Fact]
	public void AchievementsAndLeaderboardAnswerOnlyWhileVisible()
	{
		open();
		// Click still reaches these buttons while the level page is hidden, because it sends
		// OnMouseDown to textures of any alpha; the expected calls show the scene ignores them
		// until the page is shown.
		click("lvlAchivment", "lvlLeaderboard");
		Assert.Equal(new[] { "ShowAd MENU" }, calls);
		click("menuracebtn", "lvlAchivment", "lvlLeaderboard");
		Assert.Equal(new[] { "ShowAd MENU", "ShowAchievements", "ShowLeaderBoard " + GSConfig.LB_1 }, calls);
	}

	[Fact]
	public void MoreGamesAnswersOnlyWhileVisible()
	{
		open();
		click("lvlmorebtn");
		Assert.DoesNotContain("ShowMoreGames", calls);
		click("menuracebtn", "lvlmorebtn");
		Assert.Contains("ShowMoreGames", calls);
	}
}
