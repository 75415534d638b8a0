/*
 * Handles the main-menu buttons. All of them except Load_Level and Download first play the click
 * clip through the object named Click, which Start finds by name.
 */
using UnityEngine;

public class MainMenu: MonoBehaviour
{
	public GameObject buttons;
    public GameObject Title1;
	public GameObject Title2;
	public GameObject exitpanel;
	public GameObject Loading;
	public AudioClip click;
    GameObject audioSource;

    // Use this for initialization
    void Start ()
	{
		// Time.timeScale persists across scene loads, so this restores normal speed if an earlier
		// scene changed it.
		Time.timeScale = 1;
        audioSource = GameObject.Find("Click");
    }

	public void Play()
	{
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
		
        Title1.SetActive (false);	
		Title2.SetActive (true);
       
		Application.LoadLevel("shop");
		// LoadLevel returns normally, so this banner call still runs in the same frame.
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
    }
	public void Load_Level()
	{
		Application.LoadLevel ("shop");
	}
	public void rate()
	{
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);

		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.multistorey.parking");
	}
	public void exit()
	{
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        // The panel and the button group are toggled as a pair: exit shows the panel and hides the
        // buttons, no does the reverse, and yes quits.
        exitpanel.SetActive (true);
		buttons.SetActive (false);
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.Quit);
	}
	public void yes()
	{
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.Quit ();
	}
	public void no()
	{
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        exitpanel.SetActive (false);
		buttons.SetActive (true);
	}
	public void more()
	{
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
	public void Download()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.stunt.drive");
	}
}
