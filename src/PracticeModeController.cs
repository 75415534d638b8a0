/*
 * Runs one practice parking level. Awake turns on the chosen car and gathers the five scene
 * cameras, and Start places that car and activates the obstacle set for PracticeLevels.levelNo.
 * Update reads the static parkOk flags of four parking points and PlayerDetection.Over to drive
 * the parking meter, the complete and fail panels, the coin award and the saved per-level flags.
 * The public methods serve UI buttons for pause, resume, restart, next, menus and camera views.
 * Time.timeScale and the static flags outlive scene reloads, so Start resets them before placing
 * the car.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PracticeModeController : MonoBehaviour
{
	/// <summary>
	/// completepanel is opened by Update, pasuePanel by pause and resume, and failPanel by fail;
	/// myButtons and rccButtons are hidden whenever any panel opens and are shown again only by
	/// resume.
	/// </summary>
	public GameObject completepanel, pasuePanel, failPanel, rccButtons, myButtons,parkimage,parkimagefill;


	/// <summary>
	/// Filled once in Awake by tag while the cameras are still active, then kept here, because a
	/// tag lookup cannot find them after they are switched off.
	/// </summary>
	private GameObject camtop, camreset, camnear, anglecam, backcam;

	public Image steeringImg;

	/// <summary>
	/// Start activates only the one whose number equals PracticeLevels.levelNo; the rest keep
	/// whatever state the scene gave them.
	/// </summary>
	public GameObject lv1, lv2, lv3, lv4, lv5, lv6, lv7, lv8,lv9,lv10,lv11,lv12,lv13,lv14,lv15,lv16,lv17,lv18,lv19,lv20,lv21,lv22,lv23,lv24,lv25;	//Different obstacle levels
	public GameObject playerTag;
	/// <summary>
	/// Indexed by CarSelection.Counter in Awake, from 0 to 29, so a counter of 29 reads cars[29]
	/// and needs thirty entries.
	/// </summary>
	public GameObject[] cars;
	public Image parkImg;
	public GameObject parkImgBg,loading,turnBack;
	/// <summary>
	/// Taken from the Player-tagged car in Start and made kinematic once PlayerDetection.Over is
	/// set.
	/// </summary>
	Rigidbody playerRigid;
	/// <summary>
	/// Set by the completion block and consumed in the same frame by the saving block at the end of
	/// Update.
	/// </summary>
	bool check;
	public AudioClip click;
	GameObject audioSource;
	/// <summary>
	/// Static, so it survives the scene change: store sets it just before loading the shop scene,
	/// and every Start clears it.
	/// </summary>
	public static bool storeChecker = false;
	/// <summary>
	/// Shared by the completion block and fail: whichever reaches it first clears it, so only one
	/// of them shows banners per load.
	/// </summary>
	bool adBool = true;
	[Space(3f)]
	[Header("Score")]
	int totalRewardCoins;
	public Text LevelScore;
	public Text collisionTxt;
	/// <summary>
	/// Loaded from "TotalScore" in Start; the completion award adds to it and writes it back.
	/// </summary>
	int totalScore;

	bool scoreBool = true; 
	 


	void Awake()
	{
		// The selected index gets its car only if PlayerPrefs key "car" plus (index + 1) equals 1;
		// for example, Counter 4 checks "car5" before enabling cars[4]. Index 0 needs no key. If
		// the key isn't 1, no car is enabled here. This must come before the tag lookups below,
		// because FindWithTag returns only active objects.
		if (CarSelection.Counter == 0)// here per car add one object
		{
			
			cars [0].SetActive (true);					
		}
		if (CarSelection.Counter == 1 && PlayerPrefs.GetInt ("car2") == 1) {	
			cars [1].SetActive (true);			
		}
		if (CarSelection.Counter == 2 && PlayerPrefs.GetInt ("car3") == 1) {			
			cars [2].SetActive (true);		
		}
		if (CarSelection.Counter == 3 && PlayerPrefs.GetInt ("car4") == 1) {			
			cars [3].SetActive (true);		
		}
		if (CarSelection.Counter == 4 && PlayerPrefs.GetInt ("car5") == 1) {			
			cars [4].SetActive (true);		
		}
		if (CarSelection.Counter == 5 && PlayerPrefs.GetInt ("car6") == 1) {			
			cars [5].SetActive (true);		
		}
		if (CarSelection.Counter == 6&& PlayerPrefs.GetInt ("car7") == 1) {			
			cars [6].SetActive (true);		
		}
		if (CarSelection.Counter == 7 && PlayerPrefs.GetInt ("car8") == 1) {			
			cars [7].SetActive (true);		
		}
		if (CarSelection.Counter == 8 && PlayerPrefs.GetInt ("car9") == 1) {			
			cars [8].SetActive (true);		
		}
		if (CarSelection.Counter == 9 && PlayerPrefs.GetInt ("car10") == 1) {			
			cars [9].SetActive (true);		
		}
		if (CarSelection.Counter == 10 && PlayerPrefs.GetInt ("car11") == 1) {			
			cars [10].SetActive (true);		
		}
		if (CarSelection.Counter == 11 && PlayerPrefs.GetInt ("car12") == 1) {			
			cars [11].SetActive (true);		
		}
		if (CarSelection.Counter == 12 && PlayerPrefs.GetInt ("car13") == 1) {			
			cars [12].SetActive (true);		
		}
		if (CarSelection.Counter == 13 && PlayerPrefs.GetInt ("car14") == 1) {			
			cars [13].SetActive (true);		
		}
		if (CarSelection.Counter == 14 && PlayerPrefs.GetInt ("car15") == 1) {			
			cars [14].SetActive (true);		
		}
		if (CarSelection.Counter == 15 && PlayerPrefs.GetInt ("car16") == 1) {			
			cars [15].SetActive (true);		
		}
		if (CarSelection.Counter == 16 && PlayerPrefs.GetInt ("car17") == 1) {			
			cars [16].SetActive (true);		
		}
		if (CarSelection.Counter == 17 && PlayerPrefs.GetInt ("car18") == 1) {			
			cars [17].SetActive (true);		
		}
		if (CarSelection.Counter == 18 && PlayerPrefs.GetInt ("car19") == 1) {			
			cars [18].SetActive (true);		
		}
		if (CarSelection.Counter == 19 && PlayerPrefs.GetInt ("car20") == 1) {			
			cars [19].SetActive (true);		
		}
		if (CarSelection.Counter == 20 && PlayerPrefs.GetInt ("car21") == 1) {			
			cars [20].SetActive (true);		
		}
		if (CarSelection.Counter == 21 && PlayerPrefs.GetInt ("car22") == 1) {			
			cars [21].SetActive (true);		
		}
		if (CarSelection.Counter == 22 && PlayerPrefs.GetInt ("car23") == 1) {			
			cars [22].SetActive (true);		
		}
		if (CarSelection.Counter == 23 && PlayerPrefs.GetInt ("car24") == 1) {			
			cars [23].SetActive (true);		
		}
		if (CarSelection.Counter == 24 && PlayerPrefs.GetInt ("car25") == 1) {			
			cars [24].SetActive (true);		
		}
		if (CarSelection.Counter == 25 && PlayerPrefs.GetInt ("car26") == 1) {			
			cars [25].SetActive (true);		
		}
		if (CarSelection.Counter == 26 && PlayerPrefs.GetInt ("car27") == 1) {			
			cars [26].SetActive (true);		
		}
		if (CarSelection.Counter == 27 && PlayerPrefs.GetInt ("car28") == 1) {			
			cars [27].SetActive (true);		
		}
		if (CarSelection.Counter == 28 && PlayerPrefs.GetInt ("car29") == 1) {			
			cars [28].SetActive (true);		
		}
		if (CarSelection.Counter == 29 && PlayerPrefs.GetInt ("car30") == 1) {			
			cars [29].SetActive (true);		
		}

		// Reassigned here to the active Player-tagged object, replacing any value set in the
		// Inspector.
		playerTag = GameObject.FindWithTag("Player");		
		camtop = GameObject.FindWithTag("camtop");
		camnear = GameObject.FindWithTag("camnear");
		camreset = GameObject.FindWithTag("camreset");
		anglecam = GameObject.FindWithTag ("anglecam");
		// Every camera is found before any is switched off, since a deactivated object can no
		// longer be found by tag.
		backcam = GameObject.FindWithTag("backcam");
		// At startup only camreset is on, the same view camReset switches on.
		camtop.SetActive(false);
		camnear.SetActive(false);
		anglecam.SetActive(false);
		backcam.SetActive (false);
		camreset.SetActive(true);
	}


	// Use this for initialization
	void Start () 
	{
		// Time.timeScale is global and survives Application.LoadLevel. Without this reset, a level
		// reloaded after pause, completion or fail would still run at 0.01.
		Time.timeScale = 1f;
		check = false;
		adBool = true;
		// parkOk is static and would otherwise carry the previous level's state into this one.
		parkingPoint.parkOk = false;
		storeChecker = false;			
		loading.SetActive (false);
		parkImgBg.SetActive(false);
		playerRigid = GameObject.FindWithTag ("Player").GetComponent<Rigidbody>();
		// Supplies the AudioSource on which every button handler plays the click clip.
		audioSource = GameObject.Find ("Click");

		totalScore = PlayerPrefs.GetInt("TotalScore");
	
		// Each block sets a spawn position and yaw for the car and activates the matching lvN. A
		// levelNo outside 1 to 25 matches no block, so the car stays where the scene put it and no
		// obstacle set turns on.
		if(PracticeLevels.levelNo == 1)
		{
			playerTag.transform.position = new Vector3 (24.555f, -2.533f, 340.04f);			
			// temp starts from this controller's own rotation, not the car's. Its x and z angles
			// therefore carry over to the car, and only y is replaced; every block follows this
			// pattern.
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 180f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv1.SetActive (true);			
		}

		if(PracticeLevels.levelNo == 2)
		{       
			playerTag.transform.position = new Vector3 (-4.85f, -2.533f, 322.75f);						
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 90f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv2.SetActive (true);						
		}

		if(PracticeLevels.levelNo == 3)
		{
			playerTag.transform.position = new Vector3 (-7.33f, -2.533f, 333.94f);			
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 180f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv3.SetActive (true);			
		}
		if(PracticeLevels.levelNo == 4)
		{
			playerTag.transform.position = new Vector3 (5.12f, -2.533f, 339.254f);			
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -90f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv4.SetActive (true);			
		}
		if(PracticeLevels.levelNo == 5)
		{
			playerTag.transform.position = new Vector3 (26.06f, -2.49f, 322.61f);			
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv5.SetActive (true);			
		}
		if(PracticeLevels.levelNo == 6)
		{
			playerTag.transform.position = new Vector3 (14.773f, -2.49f, 344.35f);			
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 180f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv6.SetActive (true);			
		}
		if(PracticeLevels.levelNo == 7)
		{
			playerTag.transform.position = new Vector3 (-23.05f,8.05f,322f);			
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv7.SetActive (true);			
		}
		if(PracticeLevels.levelNo == 8)
		{
			playerTag.transform.position = new Vector3 (-23.05f,8.05f,322f);	
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv8.SetActive (true);			
		}
		if(PracticeLevels.levelNo == 9)
		{
			playerTag.transform.position = new Vector3 (7.37f,8.4f,344.58f);			
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 180f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv9.SetActive (true);			
		}
		if(PracticeLevels.levelNo == 10)
		{
			playerTag.transform.position = new Vector3 (-25.14f, -2.479f, 344.58f);			
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 180f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv10.SetActive (true);			
		}
		if(PracticeLevels.levelNo == 11)
		{
			playerTag.transform.position = new Vector3 (0.32f, -2.51f, 331.22f);			
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv11.SetActive (true);			
			// Levels 11 and 23 also show turnBack, which turnBackOff hides again three seconds
			// later.
			turnBack.SetActive (true);
			StartCoroutine ("turnBackOff");
		}
		if(PracticeLevels.levelNo == 12)
		{
			playerTag.transform.position = new Vector3 (-23.12f, 8.11f, 322.93f);			
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv12.SetActive (true);			
		}
		if(PracticeLevels.levelNo == 13)
		{
			playerTag.transform.position = new Vector3 (-23.05f, 8.05f, 322f);			
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv13.SetActive (true);			
		}
		if(PracticeLevels.levelNo == 14)
		{
			playerTag.transform.position = new Vector3 (25.72f, -2.489f, 322.5f);			
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv14.SetActive (true);			
		}
		if(PracticeLevels.levelNo == 15)
		{
			playerTag.transform.position = new Vector3 (11.82f, 8.05f, 341.04f);			
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -90f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv15.SetActive (true);			
		}
		if(PracticeLevels.levelNo == 16)
		{
			playerTag.transform.position = new Vector3 (162.69f, -14.8f, 593.26f);			
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv16.SetActive (true);			
		}
		if(PracticeLevels.levelNo == 17)
		{
			playerTag.transform.position = new Vector3 (162.69f, -14.8f, 593.26f);			
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv17.SetActive (true);			
		}
		if(PracticeLevels.levelNo == 18)
		{
			playerTag.transform.position = new Vector3 (123.06f, -14.82f, 609.04f);			
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -109.42f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv18.SetActive (true);			
		}
		if(PracticeLevels.levelNo == 19)
		{
			playerTag.transform.position = new Vector3 (83.28f, -14.82f, 596.89f);			
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -277.219f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv19.SetActive (true);			
		}
		if(PracticeLevels.levelNo == 20)
		{
			playerTag.transform.position = new Vector3 (58.57f, -14.82f, 613.74f);			
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = -309.106f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv20.SetActive (true);			
		}
		if(PracticeLevels.levelNo == 21)
		{
			playerTag.transform.position = new Vector3 (162.69f, -14.8f, 593.26f);			
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv21.SetActive (true);			
		}
		if(PracticeLevels.levelNo == 22)
		{
			playerTag.transform.position = new Vector3 (162.69f, -14.8f, 593.26f);			
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv22.SetActive (true);			
		}
		if(PracticeLevels.levelNo == 23)
		{
			playerTag.transform.position = new Vector3 (69.594f, -14.82f, 636.804f);			
			Vector3 temp = transform.rotation.eulerAngles;
			// Quaternion.Euler accepts any angle, so -448.082 gives the same yaw as -448.082 + 360
			// = -88.082 degrees.
			temp.y = -448.082f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv23.SetActive (true);			
			turnBack.SetActive (true);
			StartCoroutine ("turnBackOff");
		}
		if(PracticeLevels.levelNo == 24)
		{
			playerTag.transform.position = new Vector3 (0.32f, -2.51f, 331.22f);			
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv24.SetActive (true);			
		}
		if(PracticeLevels.levelNo == 25)
		{
			playerTag.transform.position = new Vector3 (-23.05f,8.05f,322f);			
			Vector3 temp = transform.rotation.eulerAngles;
			temp.y = 0f;
			playerTag.transform.rotation = Quaternion.Euler(temp);
			lv25.SetActive (true);			
		}	
		// Hides the top banners that pause, completion or fail may have left visible before the
		// reload.
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
	}

	// Update is called once per frame
	void Update () 
	{
		// Refreshed every frame from the static counter, so the label tracks hits without any
		// event.
		collisionTxt.text = PlayerDetection.collisionCounter.ToString();
		// This completion block runs on every frame once the meter is full. adBool and scoreBool
		// make sure the ad and the 300-coin award happen only once per load.
		if(parkImg.fillAmount >= 1f)
		{
			// This check runs before the fill step below, so the frame that pushes the meter to 1
			// shows this panel on the following frame.
			completepanel.SetActive (true);
			myButtons.SetActive(false);
			rccButtons.SetActive(false);
			steeringImg.enabled = false;
			parkingPoint.parkOk = false;			
			// Lets the saving block at the end of this same Update record the level as done.
			check = true;

			if(adBool)
			{
				AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
				AdsManager.Instance.ShowAdmobSmallBannerTopRight ();
				AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.levelcomplete);
				adBool = false;
			}

			if (scoreBool) {
				// A fixed 300 coins is awarded whatever the collision count; for example, a stored
				// total of 1200 becomes 1500.
				totalRewardCoins = 300;
				LevelScore.text = totalRewardCoins.ToString ();
				totalScore = totalScore + totalRewardCoins;
				PlayerPrefs.SetInt ("TotalScore", totalScore);
				scoreBool = false;
			}
			// Slows the game to 1% rather than stopping it, so Update and this block keep running;
			// Start and resume set the speed back to 1.
			Time.timeScale = 0.01f;
		}


		// The meter fills only while all four parkOk flags are true, by 0.005 per frame, so it
		// takes about 200 frames from empty to 1. Because it counts frames rather than time, the
		// frame rate decides how long the car must hold its spot. If some flags are true but not
		// all, the meter and its background reset. If none are true, the meter is left where it
		// is.
		if(parkingPoint.parkOk && parkingPoint1.parkOk && parkingPoint2.parkOk && parkingPoint3.parkOk)
		{
			parkImgBg.SetActive(true);
			parkImg.fillAmount = parkImg.fillAmount+0.005f;				
		}

		else if(parkingPoint.parkOk || parkingPoint1.parkOk || parkingPoint2.parkOk || parkingPoint3.parkOk)
		{
			parkImgBg.SetActive(false);
			parkImg.fillAmount = 0f;				
		}


		if(PlayerDetection.Over)
		{
			// Kinematic stops physics from moving the car. fail is started by name on every frame
			// that Over stays true, and its adBool check limits the banners and the ad counter to
			// the first run that gets there.
			playerRigid.isKinematic = true;
			StartCoroutine ("fail");
		}


		if (check) {

			// Marks the current level as done; for example, levelNo 7 sets "lv7" to 1.
			if (PracticeLevels.levelNo == 1) {
				PlayerPrefs.SetInt ("lv1", 1);
			}
			if (PracticeLevels.levelNo == 2) {
				PlayerPrefs.SetInt ("lv2", 1);
			}
			if (PracticeLevels.levelNo == 3) {
				PlayerPrefs.SetInt ("lv3", 1);
			}
			if (PracticeLevels.levelNo == 4) {
				PlayerPrefs.SetInt ("lv4", 1);
			}
			if (PracticeLevels.levelNo == 5) {
				PlayerPrefs.SetInt ("lv5", 1);
			}
			if (PracticeLevels.levelNo == 6) {
				PlayerPrefs.SetInt ("lv6", 1);
			}
			if (PracticeLevels.levelNo == 7) {
				PlayerPrefs.SetInt ("lv7", 1);
			}
			if (PracticeLevels.levelNo == 8) {
				PlayerPrefs.SetInt ("lv8", 1);
			}
			if (PracticeLevels.levelNo == 9) {
				PlayerPrefs.SetInt ("lv9", 1);
			}
			if (PracticeLevels.levelNo == 10) {
				PlayerPrefs.SetInt ("lv10", 1);
			}
			if (PracticeLevels.levelNo == 11) {
				PlayerPrefs.SetInt ("lv11", 1);
			}
			if (PracticeLevels.levelNo == 12) {
				PlayerPrefs.SetInt ("lv12", 1);
			}
			if (PracticeLevels.levelNo == 13) {
				PlayerPrefs.SetInt ("lv13", 1);
			}
			if (PracticeLevels.levelNo == 14) {
				PlayerPrefs.SetInt ("lv14", 1);
			}
			if (PracticeLevels.levelNo == 15) {
				PlayerPrefs.SetInt ("lv15", 1);
			}
			if (PracticeLevels.levelNo == 16) {
				PlayerPrefs.SetInt ("lv16", 1);
			}
			if (PracticeLevels.levelNo == 17) {
				PlayerPrefs.SetInt ("lv17", 1);
			}
			if (PracticeLevels.levelNo == 18) {
				PlayerPrefs.SetInt ("lv18", 1);
			}
			if (PracticeLevels.levelNo == 19) {
				PlayerPrefs.SetInt ("lv19", 1);
			}
			if (PracticeLevels.levelNo == 20) {
				PlayerPrefs.SetInt ("lv20", 1);
			}
			if (PracticeLevels.levelNo == 21) {
				PlayerPrefs.SetInt ("lv21", 1);
			}
			if (PracticeLevels.levelNo == 22) {
				PlayerPrefs.SetInt ("lv22", 1);
			}
			if (PracticeLevels.levelNo == 23) {
				PlayerPrefs.SetInt ("lv23", 1);
			}
			if (PracticeLevels.levelNo == 24) {
				PlayerPrefs.SetInt ("lv24", 1);
			}
			// Cleared so the key is written only on frames where the completion block has just
			// run.
			check = false;
		}
	}

	IEnumerator turnBackOff()
	{
		// WaitForSeconds uses scaled time, so a pause during these three seconds stretches the
		// countdown.
		yield return new WaitForSeconds(3f);
		turnBack.SetActive (false);
	
	}


	public void pause()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		// Unlike completion and fail, which are guarded by adBool, each press requests the banners
		// and the pause ad again.
		pasuePanel.SetActive (true);
		myButtons.SetActive(false);
		rccButtons.SetActive(false);
		steeringImg.enabled = false;
		// The same 1% speed that completion and fail use; resume restores it to 1.
		Time.timeScale = 0.01f;
		AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
		AdsManager.Instance.ShowAdmobSmallBannerTopRight();
		AdsManager.Instance.ShowLevelPauseCompleteQuitAds (AdsTypeAndDefaultSetting.Pause);
	}

	public void restart()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);				
		parkImgBg.SetActive(false);
		// Reloads the current scene with levelNo unchanged, so the same layout and spawn point
		// start over.
		Application.LoadLevel (Application.loadedLevel);
		loading.SetActive (true);
	}

	public void resume()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		// Restores normal speed, the driving controls and the steering image that pause hid, and
		// hides the banners that pause showed.
		Time.timeScale = 1f;
		pasuePanel.SetActive (false);
		myButtons.SetActive(true);
		rccButtons.SetActive(true);
		steeringImg.enabled = true;
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
		AdsManager.Instance.HideAdmobSmallBannerAtTopRight ();
	}

	public void next()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		// Below 25 the scene reloads with levelNo one higher, for example 24 becomes 25. Because
		// levelNo is static, the reloaded Start reads the new value. From 25 upward, the game
		// returns to the ParkingLevels scene instead.
		if (PracticeLevels.levelNo < 25) {				
			Application.LoadLevel (Application.loadedLevel);
			PracticeLevels.levelNo = PracticeLevels.levelNo + 1;
			loading.SetActive (true);
		} else {
			Application.LoadLevel ("ParkingLevels");
			AdsManager.Instance.HideAdmobSmallBannerAtTopLeft ();
		}
	}

	public void levels()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		Application.LoadLevel ("ParkingLevels");
	}

	public void home()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		// Loads the first scene in the build list by index.
		Application.LoadLevel (0);
		AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
	}

	public void store()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		Application.LoadLevel ("shop"); 
		loading.SetActive (true);
		// Set after the load request so the shop scene can read it; this controller's next Start
		// clears it.
		storeChecker = true;
		AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
	}

	public void rate()
	{
		audioSource.GetComponent<AudioSource> ().PlayOneShot (click);
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.app");
	}

	/// <summary>
	/// Each camera method switches one view on and the other four off, so exactly one of the five
	/// cameras stays active.
	/// </summary>
	public void camNear()
	{
		camnear.SetActive(true);
		camtop.SetActive(false);
		camreset.SetActive(false);
		anglecam.SetActive (false);
		backcam.SetActive (false);
	}

	public void camBack()
	{		
		backcam.SetActive (true);
		camnear.SetActive(false);
		camtop.SetActive(false);
		camreset.SetActive(false);
		anglecam.SetActive (false);

	}

	public void camReset()
	{
		camreset.SetActive(true);
		camnear.SetActive(false);
		camtop.SetActive(false);
		anglecam.SetActive (false);
		backcam.SetActive (false);
	}

	public void camTop()
	{
		camtop.SetActive(true);
		camreset.SetActive(false);
		camnear.SetActive(false);
		anglecam.SetActive (false);
		backcam.SetActive (false);
	}

	public void camAngle()
	{
		anglecam.SetActive(true);

		camtop.SetActive(false);
		camreset.SetActive(false);
		camnear.SetActive(false);
		backcam.SetActive (false);
	}

	IEnumerator fail()
	{
		// Counted in scaled time, so if completion or pause has already cut timeScale to 0.01,
		// this wait becomes about a hundred times longer.
		yield return new WaitForSeconds (1.5f);
		failPanel.SetActive(true);
		myButtons.SetActive(false);
		rccButtons.SetActive(false);
		steeringImg.enabled = false;
		if(adBool)
		{
			AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
			AdsManager.Instance.ShowAdmobSmallBannerTopRight ();

			// Counts fail panels across sessions. On the third one the level-failed ad is shown
			// and the count resets to 0, so every third failure that reaches this point shows it.
			PlayerPrefs.SetInt("gameover_ad", PlayerPrefs.GetInt("gameover_ad",0)+1);
			if(PlayerPrefs.GetInt("gameover_ad",0) == 3)
			{
				AdsManager.Instance.ShowLevelPauseCompleteQuitAds(AdsTypeAndDefaultSetting.levelFailed);
				PlayerPrefs.SetInt ("gameover_ad", 0);
			}
			adBool = false;
		}

		// Leaves the game slowed to 1% behind the fail panel until a button reloads the level or
		// resets the speed.
		Time.timeScale = 0.01f;
	}

}
