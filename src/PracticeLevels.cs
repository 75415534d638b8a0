/*
 * Runs the practice level-select screen with 25 levels. Start resets the time scale, finds the
 * Click object and the symbol objects "2" to "25". Update hides each symbol, every frame, once the
 * flag for the level before it reads 1. Each levelN button plays the click, shows Loading, stores
 * N in the static levelNo and starts levelLoad, which loads the Gameplay scene after 2.5 seconds.
 * Back shows Loading and, through Invoke, loads the shop scene three seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
public class PracticeLevels : MonoBehaviour
{
    /// <summary>
    /// Static and separate from the challenge screen's field of the same name, so it carries the
    /// practice choice across the scene load. It is reset to 0 in Start.
    /// </summary>
    public static int levelNo = 0;
	public AudioClip click;
    /// <summary>
    /// Holds the object named Click, not its AudioSource, so every press repeats the GetComponent
    /// lookup. A missing Click object makes each press throw.
    /// </summary>
    GameObject audioSource;
    
	public GameObject Loading;
	/// <summary>
	/// Deactivated only by level5, level7 and level9.
	/// </summary>
	public GameObject Buttons;

	//Level Symbols
	GameObject l2;
	GameObject l3;
	GameObject l4;
	GameObject l5;
	GameObject l6;
	GameObject l7;
	GameObject l8;
	GameObject l9;
	GameObject l10;
	GameObject l11;
	GameObject l12;
	GameObject l13;
	GameObject l14;
	GameObject l15;
	GameObject l16;
	GameObject l17;
	GameObject l18;
	GameObject l19;
	GameObject l20;
	GameObject l21;
	GameObject l22;
	GameObject l23;
	GameObject l24;
	GameObject l25;

    // Use this for initialization
    void Start ()
	{
		// Both delays on this screen, the 2.5 s coroutine wait and the 3 s Invoke, count scaled
		// time, so neither would finish with timeScale at 0.
		Time.timeScale = 1;
        audioSource = GameObject.Find("Click");
        levelNo = 0;
	
		//Level Symbols Find
		l2 = GameObject.Find ("2");
		// GameObject.Find returns null for inactive objects, so every symbol has to be active at
		// Start. A null field makes Update throw as soon as its flag reads 1.
		l3 = GameObject.Find ("3");
		l4 = GameObject.Find ("4");
		l5 = GameObject.Find ("5");
		l6 = GameObject.Find ("6");
		l7 = GameObject.Find ("7");
		l8 = GameObject.Find ("8");
		l9 = GameObject.Find ("9");
		l10 = GameObject.Find ("10");
		l11 = GameObject.Find ("11");
		l12 = GameObject.Find ("12");
		l13 = GameObject.Find ("13");
		l14 = GameObject.Find ("14");
		l15 = GameObject.Find ("15");
		l16 = GameObject.Find ("16");
		l17 = GameObject.Find ("17");
		l18 = GameObject.Find ("18");
		l19 = GameObject.Find ("19");
		l20 = GameObject.Find ("20");
		l21 = GameObject.Find ("21");

		//Level Symbols Find
		l22 = GameObject.Find ("22");
		// PlayerPrefs keys are global, so lv1 to lv20 drive the symbols on both level screens.
		// Flags lv21 to lv24 are read only here.
		l23 = GameObject.Find ("23");
		l24 = GameObject.Find ("24");
		l25 = GameObject.Find ("25");


	}
	
	// Update is called once per frame
	void Update ()
	{
		//Level Symbols Setting 
		if (PlayerPrefs.GetInt ("lv1") == 1) {
			// A key that was never written reads as 0, so symbols start visible; lv1 = 1 hides
			// "2", and lv24 = 1 hides "25". Nothing in this class sets a symbol active again, so
			// clearing a flag has no visible effect while the screen stays open.
			l2.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv2") == 1) {
			l3.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv3") == 1) {
			l4.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv4") == 1) {
			l5.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv5") == 1) {
			l6.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv6") == 1) {
			l7.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv7") == 1) {
			l8.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv8") == 1) {
			l9.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv9") == 1) {
			l10.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv10") == 1) {
			l11.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv11") == 1) {
			l12.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv12") == 1) {
			l13.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv13") == 1) {
			l14.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv14") == 1) {
			l15.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv15") == 1) {
			l16.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv16") == 1) {
			l17.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv17") == 1) {
			l18.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv18") == 1) {
			l19.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv19") == 1) {
			l20.SetActive (false);
		}

		if (PlayerPrefs.GetInt ("lv20") == 1) {
			l21.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv21") == 1) {
			l22.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv22") == 1) {
			l23.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv23") == 1) {
			l24.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("lv24") == 1) {
			l25.SetActive (false);
		}
	}

	//Button Functions
	public void level1()
	{
		// levelLoad runs to its first yield before StartCoroutine returns, so the assignment below
		// still lands 2.5 seconds before Gameplay loads. The string must stay equal to the
		// coroutine's name.
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 1;
		print (levelNo);
	}
	public void level2()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 2;
		print (levelNo);
	}
	public void level3()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 3;
		print (levelNo);
	}
	public void level4()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 4;
		print (levelNo);
	}
	public void level5()
	{	
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        // level5 also hides the Buttons group before starting the load.
        Buttons.SetActive (false);
        StartCoroutine ("levelLoad");
        levelNo = 5;
		print (levelNo);
	}
	public void level6()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 6;
		print (levelNo);
	}
	public void level7()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        Buttons.SetActive (false);
        StartCoroutine ("levelLoad");
        levelNo = 7;
		print (levelNo);
	}
	public void level8()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 8;
		print (levelNo);
	}
	public void level9()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        Buttons.SetActive (false);
        StartCoroutine ("levelLoad");
        levelNo = 9;
		print (levelNo);
	}
	public void level10()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 10;
		print (levelNo);
	}


	public void level11()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 11;
		print (levelNo);
	}
	public void level12()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 12;
		print (levelNo);
	}
	public void level13()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 13;
		print (levelNo);
	}
	public void level14()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 14;
		print (levelNo);
	}
	public void level15()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 15;
		print (levelNo);
	}
	public void level16()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 16;
		print (levelNo);
	}

	public void level17()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 17;
		print (levelNo);
	}
	public void level18()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 18;
		print (levelNo);
	}
	public void level19()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 19;
		print (levelNo);
	}
	public void level20()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 20;
		print (levelNo);
	}
	public void level21()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 21;
		print (levelNo);
	}
	public void level22()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 22;
		print (levelNo);
	}
	public void level23()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 23;
		print (levelNo);
	}
	public void level24()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 24;
		print (levelNo);
	}
	public void level25()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive (true);
        StartCoroutine ("levelLoad");
        levelNo = 25;
		print (levelNo);
	}


	/// <summary>
	/// Public and parameterless so that back can schedule it by name with Invoke; renaming it
	/// breaks that call without a compile error. Called directly, it loads shop with no click and
	/// no delay.
	/// </summary>
	public void Load_Level()
	{
		Application.LoadLevel ("shop");
	}  
	public void back()
	{
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Loading.SetActive(true);
        // Invoke waits 3 seconds of scaled time before calling Load_Level. Execution continues at
        // once, so the ads call below runs before the scene changes.
        Invoke("Load_Level", 3);

		// Called on the AdsManager singleton on every back press. A second press within three
		// seconds schedules a second Load_Level as well.
		AdsManager.Instance.BackPress1 ();
	}
	/// <summary>
	/// Repeated presses each start their own copy, and each copy requests Gameplay after its own
	/// 2.5 s wait, with levelNo holding the last value set.
	/// </summary>
	IEnumerator levelLoad()
	{
		yield return new WaitForSeconds(2.5f);
        Application.LoadLevel("Gameplay");
		// Runs right after LoadLevel returns, in the same frame, so this banner call is made once
		// per started coroutine.
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
        
    }
	/// <summary>
	/// Opens a fixed store URL; unlike the level buttons, it plays no click.
	/// </summary>
	public void Download()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.stunt.drive");
	}
}
