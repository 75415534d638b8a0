/*
 * Drives the Gameplay scene through scripted steps such as "enter", "exit", "hit", "wait" and
 * "click", then checks panels, timing, saved PlayerPrefs and the logged output. Each test first
 * picks a level through the static PracticeLevels.levelNo and reloads the scene, so that value
 * must be set before the load. Several checks read static state on PlayerDetection, parkingPoint
 * and CarSelection, which carries over between loads. Because of this, tests set what they depend
 * on rather than assuming a fresh start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.Utility;
using Xunit;

public class GameplayTests : GameTest
{
	static PracticeModeController Game
	{
		// Takes the first PracticeModeController in the loaded scene, so it is only meaningful
		// after Level has run.
		get { return Object.FindObjectsOfType<PracticeModeController>()[0]; }
	}

	static void Level(int level)
	{
		// The level number is read when the scene loads, so it must be set before Host.Load;
		// setting it afterwards would leave the previous level in place.
		PracticeLevels.levelNo = level;
		Host.Load("Gameplay");
	}

	[Fact]
	public void ParkingInAllFourZonesCompletesTheLevelAndPaysOnce()
	{
		PlayerPrefs.SetInt("TotalScore", 100);
		Level(1);
		// With no zone number, "enter" fills all four zones at once, and 3.5 s is long enough for
		// the park meter to complete.
		Run("enter", "wait 3.5");
		Assert.True(Shown("completepanel"));
		Assert.Equal("300", Game.LevelScore.text);
		Assert.False(Shown("myButtons"));
		Assert.False(Game.steeringImg.enabled);
		// Completion drops the time scale to 0.01 rather than 0 while the panel is up.
		Assert.Equal(0.01f, Time.timeScale);
		// The stored 100 plus the 300 level reward gives 400.
		Assert.Equal(400, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal(1, PlayerPrefs.GetInt("lv1"));
		// Entering again after completion must not pay a second time or show the ad again.
		Run("enter", "wait 4");
		Assert.Equal(400, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal(1, Said("ad show levelcomplete"));
	}

	[Fact]
	public void OnlyTheChosenCarIsSwitchedOnAndOnlyWhenOwned()
	{
		// Index 2 picks "car3", as the later name check shows; without "car3" saved as owned, no
		// Player exists.
		CarSelection.Counter = 2;
		Level(1);
		Assert.Null(GameObject.FindWithTag("Player"));
		PlayerPrefs.SetInt("car3", 1);
		Level(1);
		Assert.Equal("car3", GameObject.FindWithTag("Player").name);
		Assert.Single(Object.FindObjectsOfType<PlayerDetection>());
	}

	[Fact]
	public void EachLevelSetsItsSpawnYawObstaclesAndHint()
	{
		Level(2);
		Transform car = GameObject.FindWithTag("Player").transform;
		Assert.Equal(new Vector3(-4.85f, -2.533f, 322.75f), car.position);
		// Compared to three decimal places, since a rotation read back from a quaternion is rarely
		// exact.
		Assert.Equal(90f, car.rotation.eulerAngles.y, 3);
		Assert.True(Shown("lv2"));
		Assert.False(Shown("lv1"));
		Assert.False(Shown("turnBack"));
		Level(23);
		Assert.Equal(271.918f, GameObject.FindWithTag("Player").transform.rotation.eulerAngles.y, 3);
		Assert.True(Shown("lv23"));
		Assert.True(Shown("turnBack"));
		Run("wait 3");
		Assert.False(Shown("turnBack"));
	}

	[Fact]
	public void MeterGrowsOnlyWhileAllFourZonesHoldTheBody()
	{
		Level(1);
		// Three zones alone must leave the meter empty.
		Run("enter 0 1 2", "wait 0.5");
		Assert.Equal(0f, Game.parkImg.fillAmount);
		Run("enter 3", "wait 0.5");
		// The expected fill is 31 steps of 0.005, so 0.155.
		Assert.Equal(0.005f * 31, Game.parkImg.fillAmount, 4);
		Assert.True(Shown("parkImgBg"));
		// With no wait, the exit takes effect without any further filling, so the meter still
		// reads 0.155.
		Run("exit");
		Assert.Equal(0.005f * 31, Game.parkImg.fillAmount, 4);
		// Losing any one zone, here zone 2, resets the meter to zero and hides its background.
		Run("enter", "exit 2");
		Assert.Equal(0f, Game.parkImg.fillAmount);
		Assert.False(Shown("parkImgBg"));
		Assert.False(Shown("completepanel"));
	}

	[Fact]
	public void PauseSlowsTimeAndResumeRestoresIt()
	{
		Level(1);
		Run("click pause");
		Assert.True(Shown("pasuePanel"));
		Assert.False(Shown("rccButtons"));
		Assert.Equal(0.01f, Time.timeScale);
		Assert.Contains("ad show Pause", output.ToString());
		Run("click resume");
		Assert.False(Shown("pasuePanel"));
		Assert.True(Shown("rccButtons"));
		Assert.True(Game.steeringImg.enabled);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void ButtonsMoveBetweenLevelsScreensAndViews()
	{
		Level(3);
		Run("click next", "wait 0.1");
		Assert.Equal(4, PracticeLevels.levelNo);
		Assert.True(Shown("lv4"));
		Level(25);
		Run("click next");
		Assert.Equal("ParkingLevels", Scene);
		Level(1);
		Run("click camTop");
		// Keeps only the camera views that are shown, so exactly one view, camtop, may be active.
		Assert.Equal(new[] { "camtop" }, System.Array.FindAll(new[] { "camtop", "camnear", "camreset", "anglecam", "backcam" }, Shown));
		Run("click rate", "click home");
		Assert.Equal("Loading", Scene);
		Assert.Contains("open https://", output.ToString());
		Level(1);
		Run("click levels");
		Assert.Equal("ParkingLevels", Scene);
	}

	[Fact]
	public void ThirdHitFailsAfterADelayAndEveryThirdFailShowsTheAd()
	{
		Level(1);
		// Two hits must not end the run.
		Run("hit", "hit", "wait 0.1");
		Assert.False(PlayerDetection.Over);
		// At 1.45 s after the third hit the car is already frozen, but the fail panel waits until
		// somewhere before 1.55 s.
		Run("hit", "wait 1.45");
		Assert.True(GameObject.FindWithTag("Player").GetComponent<Rigidbody>().isKinematic);
		Assert.False(Shown("failPanel"));
		Run("wait 0.1");
		Assert.True(Shown("failPanel"));
		// gameover_ad counts failures 1, 2 and then wraps to 0, and the levelFailed ad is shown
		// only on that wrap.
		Assert.Equal(1, PlayerPrefs.GetInt("gameover_ad"));
		Run("click restart", "hit", "hit", "hit", "wait 1.6");
		Assert.Equal(2, PlayerPrefs.GetInt("gameover_ad"));
		Assert.Equal(0, Said("ad show levelFailed"));
		Run("click restart", "hit", "hit", "hit", "wait 1.6");
		Assert.Equal(0, PlayerPrefs.GetInt("gameover_ad"));
		Assert.Equal(1, Said("ad show levelFailed"));
	}

	[Fact]
	public void ZoneHoldsParkOkWhileTheBodyIsInside()
	{
		Level(1);
		Run("enter 0");
		Assert.True(parkingPoint.parkOk);
		Assert.False(parkingPoint1.parkOk);
		// A collider that is not the car entering a zone must not set parkOk.
		GameObject.Find("zone1").SendMessage("OnTriggerEnter", GameObject.Find("obstacle").AddComponent<Collider>());
		Assert.False(parkingPoint1.parkOk);
		Run("exit 0");
		Assert.False(parkingPoint.parkOk);
	}

	[Fact]
	public void HitsFromAccidentObjectsCountAndEachPlaysTheSound()
	{
		Level(1);
		GameObject player = GameObject.FindWithTag("Player");
		Run("hit");
		Assert.Equal(1, PlayerDetection.collisionCounter);
		Assert.True(Get<AudioSource>("Collision").isPlaying);
		// Colliding with a parking zone is not counted as a hit.
		player.SendMessage("OnCollisionEnter", new Collision(GameObject.Find("zone0")));
		Assert.Equal(1, PlayerDetection.collisionCounter);
		Run("hit");
		Assert.True(Get<AudioSource>("Collision").isPlaying);
		Assert.Equal(2, Said("sound Collision"));
		GameObject part = new GameObject("part");
		part.transform.parent = GameObject.Find("obstacle").transform;
		// An object parented under the obstacle still counts, which makes the third hit and ends
		// the run.
		player.SendMessage("OnCollisionEnter", new Collision(part));
		Run("wait 0.1");
		Assert.Equal("3", Game.collisionTxt.text);
		Assert.True(PlayerDetection.Over);
	}

	[Fact]
	public void HornPlaysUntilItIsTurnedOff()
	{
		Level(1);
		// A second HornOn click while the horn is playing does not start it again, so the sound is
		// logged only once.
		Run("click HornOn", "click HornOn");
		Assert.True(Get<AudioSource>("HornSource").isPlaying);
		Assert.Equal(1, Said("sound HornSource"));
		Run("click HornOff");
		Assert.False(Get<AudioSource>("HornSource").isPlaying);
	}

	[Fact]
	public void SirenAndFlashLerpTheirLightsByTime()
	{
		Level(1);
		TCS_LightsSiren siren = Object.FindObjectsOfType<TCS_LightsSiren>()[0];
		siren.sirenOn = false;
		float[] flashOnly = Brightest(siren);
		Assert.True(flashOnly[0] > 1);
		Assert.Equal(0f, flashOnly[1]);
		Assert.Equal(0f, flashOnly[2]);
		siren.sirenOn = true;
		float[] both = Brightest(siren);
		Assert.True(both[1] > 1);
		Assert.True(both[2] > 1);
	}

	/// The brightest each light group and the head lights get over 4.2 s, from dark.
	static float[] Brightest(TCS_LightsSiren siren)
	{
		// Only the first light of each group is sampled.
		Light[] lights = { siren.lightGroup1[0], siren.lightGroup2[0], siren.headLights[0] };
		float[] most = new float[3];
		foreach (Light light in lights)
			light.intensity = 0;
		// Stepping 252 frames covers the 4.2 s.
		for (int frame = 0; frame < 252; frame++)
		{
			SceneManager.Frame();
			for (int i = 0; i < 3; i++)
				most[i] = System.Math.Max(most[i], lights[i].intensity);
		}
		return most;
	}

	[Fact]
	public void DestructorRemovesItsObjectAfterTheTimeout()
	{
		Level(1);
		Run("wait 0.9");
		// The scene's destructor object is still there at 0.9 s and gone by 1.0 s.
		Assert.True(Shown("destructor"));
		Run("wait 0.1");
		Assert.False(Shown("destructor"));
		GameObject timed = new GameObject("timed");
		new GameObject("child").transform.parent = timed.transform;
		TimedObjectDestructor destructor = timed.AddComponent<TimedObjectDestructor>();
		// Sets the private m_DetachChildren flag through reflection, so the child must be
		// unparented rather than destroyed with "timed".
		typeof(TimedObjectDestructor).GetField("m_DetachChildren", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(destructor, true);
		Run("wait 1");
		Assert.False(Shown("timed"));
		Assert.Null(GameObject.Find("child").transform.parent);
	}
}
