/*
 * Registers each scene of the build under a name with a method that creates its objects, and wires
 * those objects into the scripts' fields. SceneManager calls a build method inside Engine.Switch
 * while the building flag is set, so no Awake runs until the whole scene exists. Objects made
 * inactive stay unwoken until a script calls SetActive(true) on them. Host and its commands find
 * these objects by name or tag, such as zone0 to zone3, "body", "Player" and "PlayerAccident", so
 * renaming one here breaks the matching command.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Utility;

/// <summary>
/// Does the scene files' part: each scene of the build creates just the objects its scripts look up
/// or are handed in their fields, with the panels that the scripts switch on later inactive.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The order of registration sets the build index, so Loading is index 0, the scene Program
	/// loads when given no argument. A second call replaces each build by its name instead of
	/// adding duplicates, which lets every GameTest constructor call this again.
	/// </summary>
	public static void AddToBuild()
	{
		SceneManager.AddToBuild("Loading", () => Make("Loading").AddComponent<Loading>());
		SceneManager.AddToBuild("MainMenu", BuildMainMenu);
		SceneManager.AddToBuild("shop", BuildShop);
		SceneManager.AddToBuild("ModeSelection", BuildModeSelection);
		SceneManager.AddToBuild("ParkingLevels", BuildParkingLevels);
		SceneManager.AddToBuild("ChallangeLevels", BuildChallangeLevels);
		SceneManager.AddToBuild("Gameplay", BuildGameplay);
		// Gameplay1 gets only the Click sound source; the returned clip is dropped.
		SceneManager.AddToBuild("Gameplay1", () => Click());
	}

	/// <summary>
	/// The parent is set before SetActive, so activeInHierarchy already sees an inactive parent
	/// when Wake or StopInactive runs. The default tag matches the one the GameObject constructor
	/// gives.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true, string tag = "Untagged")
	{
		GameObject o = new GameObject(name);
		o.tag = tag;
		if (parent != null)
			o.transform.parent = parent.transform;
		o.SetActive(active);
		return o;
	}

	/// The "Click" sound source that every scene but Loading has, and the clip for a script's click.
	static AudioClip Click()
	{
		Make("Click").AddComponent<AudioSource>();
		return new AudioClip("click");
	}

	static void BuildMainMenu()
	{
		MainMenu menu = Make("MainMenu").AddComponent<MainMenu>();
		GameObject o = menu.gameObject;
		menu.click = Click();
		menu.buttons = Make("buttons", o);
		menu.Title1 = Make("Title1", o);
		menu.Title2 = Make("Title2", o, false);
		menu.exitpanel = Make("exitpanel", o, false);
		menu.Loading = Make("Loading", o, false);
	}

	static void BuildShop()
	{
		CarSelection shop = Make("CarSelection").AddComponent<CarSelection>();
		GameObject o = shop.gameObject;
		shop.click = Click();
		// Eight cars named car1 to car8; the array index is one less than the number in the name.
		shop.cars = new GameObject[8];
		for (int i = 0; i < 8; i++)
			shop.cars[i] = Make("car" + (i + 1), o);
		shop.locked = Make("locked", o);
		shop.buy = Make("buy", o);
		shop.btnNext = Make("btnNext", o);
		shop.LeftArrow = Make("LeftArrow", o);
		shop.RightArrow = Make("RightArrow", o);
		shop.unAableToPurchase = Make("unAableToPurchase", o, false);
		shop.purchasesccessfully = Make("purchasesccessfully", o, false);
		shop.purchasesPanel = Make("purchasesPanel", o, false);
		shop.loading = Make("loading", o, false);
		shop.TotalCoins = Make("TotalCoins", o).AddComponent<Text>();
		shop.car_rates = Make("car_rates", o).AddComponent<Text>();
	}

	static void BuildModeSelection()
	{
		ModeSelection mode = Make("ModeSelection").AddComponent<ModeSelection>();
		mode.click = Click();
		mode.loading = Make("loading", mode.gameObject, false);
	}

	static void BuildParkingLevels()
	{
		PracticeLevels list = Make("PracticeLevels").AddComponent<PracticeLevels>();
		list.click = Click();
		list.Loading = Make("Loading", list.gameObject, false);
		// The parking list gets markers for 25 levels and the challenge list for 21.
		list.Buttons = Markers(list.gameObject, 25);
	}

	static void BuildChallangeLevels()
	{
		ChallangeLevles list = Make("ChallangeLevles").AddComponent<ChallangeLevles>();
		list.click = Click();
		list.Loading = Make("Loading", list.gameObject, false);
		list.Buttons = Markers(list.gameObject, 21);
	}

	/// A level list's Buttons, holding the lock markers named "2" up to the last level.
	static GameObject Markers(GameObject list, int levels)
	{
		GameObject buttons = Make("Buttons", list);
		// Level 1 has no marker. For levels = 25 this makes 24 children, named "2" through "25".
		for (int n = 2; n <= levels; n++)
			Make(n.ToString(), buttons);
		return buttons;
	}

	static void BuildGameplay()
	{
		PracticeModeController game = Make("PracticeModeController").AddComponent<PracticeModeController>();
		GameObject o = game.gameObject;
		game.click = Click();
		game.completepanel = Make("completepanel", o, false);
		game.LevelScore = Make("LevelScore", game.completepanel).AddComponent<Text>();
		game.pasuePanel = Make("pasuePanel", o, false);
		game.failPanel = Make("failPanel", o, false);
		game.rccButtons = Make("rccButtons", o);
		game.steeringImg = Make("steeringImg", game.rccButtons).AddComponent<Image>();
		game.myButtons = Make("myButtons", o);
		game.collisionTxt = Make("collisionTxt", o).AddComponent<Text>();
		game.parkImgBg = Make("parkImgBg", o);
		game.parkimage = Make("parkimage", game.parkImgBg);
		game.parkimagefill = Make("parkimagefill", game.parkImgBg);
		game.parkImg = game.parkimagefill.AddComponent<Image>();
		game.loading = Make("loading", o);
		game.turnBack = Make("turnBack", o, false);
		for (int n = 1; n <= 25; n++)
			typeof(PracticeModeController).GetField("lv" + n).SetValue(game, Make("lv" + n, null, false));
		game.cars = new GameObject[8];
		for (int i = 0; i < 8; i++)
		{
			// Every car starts inactive and tagged Player. Host.Hit therefore finds only a car
			// that a script has switched on. Its child "body" carries the Collider that Host.Zones
			// hands to the parking zones.
			GameObject car = game.cars[i] = Make("car" + (i + 1), null, false, "Player");
			car.AddComponent<Rigidbody>();
			car.AddComponent<PlayerDetection>();
			Make("body", car, true, "body").AddComponent<Collider>();
		}
		// Each camera's tag equals its name, so a lookup by tag finds it.
		foreach (string cam in new[] { "camtop", "camnear", "camreset", "anglecam", "backcam" })
			Make(cam, null, true, cam);
		Make("Collision").AddComponent<AudioSource>();
		Make("HornSource").AddComponent<AudioSource>();
		Make("Horn").AddComponent<VehicleHorn>();
		Make("zone0").AddComponent<parkingPoint>();
		Make("zone1").AddComponent<parkingPoint1>();
		Make("zone2").AddComponent<parkingPoint2>();
		Make("zone3").AddComponent<parkingPoint3>();
		// Host.Hit looks this object up by the tag PlayerAccident.
		Make("obstacle", null, true, "PlayerAccident");
		TCS_LightsSiren siren = Make("police").AddComponent<TCS_LightsSiren>();
		siren.sirenOn = true;
		siren.flashLightsOn = true;
		siren.lightGroup1 = new[] { Make("light1", siren.gameObject).AddComponent<Light>() };
		siren.lightGroup2 = new[] { Make("light2", siren.gameObject).AddComponent<Light>() };
		siren.headLights = new[] { Make("headLight", siren.gameObject).AddComponent<Light>() };
		Make("destructor").AddComponent<TimedObjectDestructor>();
	}
}
