/*
 * Walks the menu scenes — splash, main menu, mode selection and both level lists — by clicking
 * buttons and waiting. Each test checks which scene is loaded afterwards and what the run logged.
 * Unlock checks depend on PlayerPrefs being set before the scene loads.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void SplashOpensTheMainMenuAfterThreeSecondsEvenAfterAPause()
	{
		// The time scale is left at 0.01, yet the switch still comes at exactly 3 s.
		Time.timeScale = 0.01f;
		Host.Load("Loading");
		Run("wait 2.9");
		Assert.Equal("Loading", Scene);
		Run("wait 0.1");
		Assert.Equal("MainMenu", Scene);
	}

	[Fact]
	public void MainMenuPlayLoadsTheShopAndThePagesOpen()
	{
		Host.Load("MainMenu");
		Run("click rate", "click more", "click Download");
		// Rate, more and Download each open one link.
		Assert.Equal(3, Said("open https://"));
		Run("click Play");
		Assert.Equal("shop", Scene);
		// The click sound, hiding the banner and the load must be logged in this order.
		Assert.Contains("sound click\nad hide small banner top left\nload shop", output.ToString());
		Host.Load("MainMenu");
		Run("click Load_Level");
		Assert.Equal("shop", Scene);
	}

	[Fact]
	public void MainMenuExitAsksFirstNoGoesBackYesQuits()
	{
		Host.Load("MainMenu");
		Run("click exit");
		Assert.True(Shown("exitpanel"));
		Assert.False(Shown("buttons"));
		Assert.Contains("ad show Quit", output.ToString());
		Run("click no");
		Assert.False(Shown("exitpanel"));
		Assert.True(Shown("buttons"));
		Assert.Equal(0, Said("quit"));
		Run("click yes");
		// Quitting must be the last thing logged.
		Assert.EndsWith("quit\n", output.ToString());
	}

	[Fact]
	public void ModeSelectionGoesToEitherListOrBack()
	{
		// Each pair maps a clicked button to the scene it should load.
		foreach (string[] pick in new[] { new[] { "parking", "ParkingLevels" }, new[] { "challange", "ChallangeLevels" }, new[] { "back", "shop" } })
		{
			Host.Load("ModeSelection");
			Run("click " + pick[0]);
			Assert.Equal(pick[1], Scene);
		}
	}

	[Fact]
	public void PracticeLevelsUnlockBySavedLevelAndLoadGameplayAfterTheDelay()
	{
		// Only lv1 and lv24 are saved, so the shown check expects "3" on and both "2" and "25"
		// off.
		PlayerPrefs.SetInt("lv1", 1);
		PlayerPrefs.SetInt("lv24", 1);
		Host.Load("ParkingLevels");
		Run("wait 0.1");
		Assert.False(Shown("2"));
		Assert.True(Shown("3"));
		Assert.False(Shown("25"));
		Run("click level5");
		Assert.Equal(5, PracticeLevels.levelNo);
		Assert.True(Shown("Loading"));
		Assert.False(Shown("Buttons"));
		// The Gameplay scene loads between 2.4 s and 2.5 s after the level is picked.
		Run("wait 2.4");
		Assert.Equal("ParkingLevels", Scene);
		Run("wait 0.1");
		Assert.Equal("Gameplay", Scene);
	}

	[Fact]
	public void PracticeLevelsBackLoadsTheShopAfterThreeSeconds()
	{
		Host.Load("ParkingLevels");
		Run("click back", "wait 2.9");
		Assert.Equal("ParkingLevels", Scene);
		Assert.Contains("ad back press", output.ToString());
		Run("wait 0.1");
		Assert.Equal("shop", Scene);
	}

	[Fact]
	public void ChallengeLevelsUnlockAndLoadGameplay1AfterThreeSeconds()
	{
		// With lv20 saved, "20" is shown and "21" is not.
		PlayerPrefs.SetInt("lv20", 1);
		Host.Load("ChallangeLevels");
		Run("wait 0.1");
		Assert.False(Shown("21"));
		Assert.True(Shown("20"));
		// The challenge list loads Gameplay1 rather than Gameplay, after 3 s.
		Run("click level2", "wait 2.9");
		Assert.Equal(2, ChallangeLevles.levelNo);
		Assert.Equal("ChallangeLevels", Scene);
		Run("wait 0.1");
		Assert.Equal("Gameplay1", Scene);
	}

	[Fact]
	public void ChallengeLevelsGoBackOnEscapeOrBack()
	{
		Host.Load("ChallangeLevels");
		Run("key Escape");
		Assert.Equal("ModeSelection", Scene);
		Host.Load("ChallangeLevels");
		Run("click back");
		Assert.Equal("ModeSelection", Scene);
	}
}
