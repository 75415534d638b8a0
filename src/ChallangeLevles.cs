/*
 * Runs the challenge level-select screen. Start caches the object named Click and the level symbol
 * objects by name. Update hides each symbol, every frame, once the matching progress flag in
 * PlayerPrefs reads 1. Each levelN button plays the click clip, shows the Loading panel, stores N
 * in the static levelNo and starts levelLoad, which loads Gameplay1 three seconds later. Escape
 * and back both return to ModeSelection at once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI; 

public class ChallangeLevles: MonoBehaviour
{
    /// <summary>
    /// Static, so the chosen number survives the scene load that levelLoad triggers. Start resets
    /// it to 0, so it is nonzero only after a level button has been pressed on this screen.
    /// </summary>
    public static int levelNo = 0;
	public AudioClip click;
    /// <summary>
    /// Looked up by name in Start rather than set in the Inspector. Every click goes through its
    /// AudioSource, so if no active object named Click exists, each GetComponent call dereferences
    /// null and throws.
    /// </summary>
    GameObject audioSource;
	public GameObject Loading;
	/// <summary>
	/// Deactivated only by level5, level7 and level9; the other level buttons leave it active.
	/// </summary>
	public GameObject Buttons;

	//Level Symbols
	GameObject l2;
	/// <summary>
	/// l2 to l21 hold the objects named "2" to "21". There is no l1, because each symbol is hidden
	/// by the flag of the level before it.
	/// </summary>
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

    // Use this for initialization
    void Start ()
	{
		// WaitForSeconds in levelLoad counts scaled time, and timeScale persists across scenes, so
		// a value left at 0 would stop the load from ever happening.
		Time.timeScale = 1;
        audioSource = GameObject.Find("Click");	
		levelNo = 0;
	
		//Level Symbols Find
		l2 = GameObject.Find ("2");
		// Find skips inactive objects, so each symbol must be active when Start runs. Otherwise
		// its field stays null and Update throws as soon as that level's flag is set.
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

	}
	
	// Update is called once per frame
	void Update ()
	{
		// GetKey is true on every frame the key is held, so the click and the load request can
		// repeat until the scene changes.
		if (Input.GetKey(KeyCode.Escape))
		{
            audioSource.GetComponent<AudioSource>().PlayOneShot(click);
            Application.LoadLevel("ModeSelection");
        }
	
		//Level Symbols Setting 
		if (PlayerPrefs.GetInt ("lv1") == 1) {
			// PlayerPrefs.GetInt returns 0 for a missing key, so a symbol stays visible until its
			// flag is stored as exactly 1; for example, lv3 = 1 hides the object named "4". The
			// checks run every frame, so a flag written while this screen is open takes effect on
			// the next frame.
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
	}

	//Button Functions
	public void level1()
	{
		// Every levelN button follows these steps. StartCoroutine by name runs levelLoad up to its
		// first yield and then returns, so levelNo is assigned about three seconds before the
		// scene changes. The string must match the coroutine's name exactly.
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
		// Besides showing Loading, level5 also hides the Buttons group.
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
	public void back()
	{
		// Loads at once, with no Loading panel and no delay, unlike the level buttons.
		audioSource.GetComponent<AudioSource>().PlayOneShot(click);
		Application.LoadLevel("ModeSelection");
	}
	/// <summary>
	/// Each press starts another instance, so two level buttons pressed within three seconds both
	/// request Gameplay1, and levelNo keeps the last number assigned.
	/// </summary>
	IEnumerator levelLoad()
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel("Gameplay1");
	}
}
