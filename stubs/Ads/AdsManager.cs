// Stand-in for the ad service, not the ad service: there is no ad network. Each call prints one line
// that names the ad asked for.
using UnityEngine;

public enum AdsTypeAndDefaultSetting
{
	Quit,
	Pause,
	levelcomplete,
	levelFailed
}

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager();

	static void Ad(string what)
	{
		MonoBehaviour.print("ad " + what);
	}

	public void HideAdmobSmallBannerAtTopLeft() { Ad("hide small banner top left"); }
	public void HideAdmobSmallBannerAtTopRight() { Ad("hide small banner top right"); }
	public void ShowAdmobSmallBannerTopLeft() { Ad("show small banner top left"); }
	public void ShowAdmobSmallBannerTopRight() { Ad("show small banner top right"); }
	public void HideAdmobLargeBannerAtBottomRight() { Ad("hide large banner bottom right"); }
	public void BackPress1() { Ad("back press"); }

	public void ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting type)
	{
		Ad("show " + type);
	}
}
