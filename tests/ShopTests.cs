/*
 * Tests the car shop: arrow navigation over eight cars, prices and buying against TotalScore, and
 * where next and back lead. A purchase writes the "carN" flag and lowers TotalScore. The scene
 * that opened the shop decides where next goes.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : GameTest
{
	[Fact]
	public void ShopShowsTheFreeCarAndNextGoesToTheLevels()
	{
		PlayerPrefs.SetInt("TotalScore", 750);
		Host.Load("shop");
		// One frame lets the shop fill in the car and coin texts.
		Run("wait 0.1");
		Assert.True(Shown("car1"));
		Assert.False(Shown("car2"));
		Assert.Equal("Free", Get<Text>("car_rates").text);
		Assert.Equal("750", Get<Text>("TotalCoins").text);
		Assert.True(Shown("btnNext"));
		Run("click buyCoins");
		Assert.True(Shown("purchasesPanel"));
		// The click carries the link as an argument, and that link must appear in the output.
		Run("click backpanel", "click Open_Url https://example.com/coins");
		Assert.False(Shown("purchasesPanel"));
		Assert.Contains("open https://example.com/coins", output.ToString());
		Run("click next");
		Assert.Equal("ParkingLevels", Scene);
		Host.Load("shop");
		Run("click back");
		Assert.Equal("MainMenu", Scene);
		Assert.Contains("ad back press\nad show small banner top left", output.ToString());
	}

	[Fact]
	public void ArrowsStopAtTheFirstAndLastCar()
	{
		Host.Load("shop");
		// Left on the first car keeps the counter at 0.
		Run("click CounterLeft");
		Assert.Equal(0, CarSelection.Counter);
		Assert.False(Shown("LeftArrow"));
		Assert.True(Shown("RightArrow"));
		// Seven steps right from car1 reach car8, the last; the right arrow then hides.
		for (int i = 0; i < 7; i++)
			Run("click CounterRight");
		Run("wait 0.1");
		Assert.True(Shown("car8"));
		Assert.False(Shown("car7"));
		Assert.True(Shown("LeftArrow"));
		Assert.False(Shown("RightArrow"));
		Assert.Equal("5000 Coins", Get<Text>("car_rates").text);
	}

	[Fact]
	public void BuyingChargesThePriceOnceOrSaysUnable()
	{
		PlayerPrefs.SetInt("TotalScore", 1200);
		Host.Load("shop");
		Run("click CounterRight", "click CounterRight");
		Assert.Equal("1500 Coins", Get<Text>("car_rates").text);
		Assert.False(Shown("btnNext"));
		// 1200 coins cannot pay 1500, so nothing is charged or saved.
		Run("click btn_buy");
		Assert.True(Shown("unAableToPurchase"));
		// The refusal message stays for 2 s.
		Run("wait 1.9");
		Assert.True(Shown("unAableToPurchase"));
		Run("wait 0.1");
		Assert.False(Shown("unAableToPurchase"));
		Assert.Equal(1200, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal(0, PlayerPrefs.GetInt("car3"));

		// Car2 costs 1000, since 1200 drops to 200.
		Run("click CounterLeft", "click btn_buy", "wait 0.1");
		Assert.Equal(200, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal(1, PlayerPrefs.GetInt("car2"));
		Assert.True(Shown("btnNext"));
		Assert.False(Shown("locked"));
		Assert.False(Get<Text>("car_rates").enabled);
		// Buying an owned car again charges nothing.
		PlayerPrefs.SetInt("TotalScore", 5000);
		Run("click btn_buy");
		Assert.Equal(5000, PlayerPrefs.GetInt("TotalScore"));
	}

	[Fact]
	public void NextAfterTheGameplayStoreWaitsAndReturnsToGameplayOnce()
	{
		Host.Load("Gameplay");
		Run("click store");
		Assert.Equal("shop", Scene);
		Run("click next");
		Assert.True(Shown("loading"));
		Run("wait 2.9");
		Assert.Equal("shop", Scene);
		Run("wait 0.1");
		Assert.Equal("Gameplay", Scene);
		// After one return, next goes to ParkingLevels, so the return to Gameplay happens only
		// once.
		Run("click store", "click next", "click next");
		Assert.Equal("ParkingLevels", Scene);
	}
}
