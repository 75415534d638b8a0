/*
 * Drives a car-selection screen in which a static index picks the car on show. Update rebuilds the
 * whole UI every frame from that index and from PlayerPrefs, so buttons and purchases only change
 * stored state and leave the redrawing to the next frame. The arrow handlers hide every car and
 * then step the index, and Update then turns on just the car at the new index. Buying takes the
 * price from the stored coin total and sets an ownership flag for that car, and coroutines then
 * show result panels and later hide them. Other handlers load scenes, open links and toggle the
 * coin-purchase panel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CarSelection : MonoBehaviour 
{

    /// <summary>
    /// Index of the car on show. Because it is static, every instance shares it. Start resets it to
    /// 0, and Update handles the values 0 through 7.
    /// </summary>
    public static int Counter = 0;

    [Header("Cars")]
    [SerializeField]
	public GameObject[] cars;


    [Space(5)]
    [Header("Buttons")]
    [SerializeField]
	public GameObject locked;
	public GameObject buy;
	/// <summary>
	/// Update hides this button for any car that is not owned, so next() cannot be pressed with a
	/// locked car selected.
	/// </summary>
	public GameObject btnNext;

	public GameObject LeftArrow;
	public GameObject RightArrow;
    [Space(5)]
    [Header("Panels")]
    [SerializeField]
    public GameObject unAableToPurchase;
    public GameObject purchasesccessfully;
    public GameObject purchasesPanel;
    /// <summary>
    /// next() shows this panel while the delayed Gameplay load is pending.
    /// </summary>
    public GameObject loading;
    [Space(5)]
    [Header("Others")]
    [SerializeField]
    public Text TotalCoins;
    /// <summary>
    /// Shows the price of a locked car, or "Free" for the first car. Update disables it for a car
    /// that is owned.
    /// </summary>
    public Text car_rates;
    public AudioClip click;

    /// <summary>
    /// Start finds this object by name, and each click handler gets its AudioSource component, so
    /// the scene needs an object named Click that has one.
    /// </summary>
    GameObject audioSource;

    /// <summary>
    /// Copy of the stored coin total. It is read again every frame, so spending in btn_buy shows on
    /// the next frame.
    /// </summary>
    int Total;
    int seeAdd;


    void Start () 
	{
        // Restores normal time flow and opens the screen on the first car each time the scene
        // loads.
        Time.timeScale = 1f;
        Counter = 0;
        audioSource = GameObject.Find("Click");
        if (Counter == 0)
        {
            // Every car starts hidden so that only the first is visible, because Update turns cars
            // on but never turns them off.
            foreach (GameObject c in cars)
            {
                c.SetActive(false);
            }
            cars[0].SetActive(true);
            locked.SetActive(false);
            buy.SetActive(false);
            LeftArrow.SetActive(false);
            RightArrow.SetActive(true);
            btnNext.SetActive(true);
        }

    }

    /// <summary>
    /// Opens the given address with the platform's default handler, such as a browser.
    /// </summary>
    public void Open_Url(string Url)
    {
        Application.OpenURL(Url);
    }
	void Update () 
	{  
		// Each branch below turns on the car for its index but never turns the others off.
		// CounterLeft and CounterRight do that before they change the index.
		Total = PlayerPrefs.GetInt ("TotalScore");
        TotalCoins.text = Total.ToString();
        // The first car is free: no ownership key is checked, buy and locked stay hidden, and the
        // left arrow is hidden because there is no car before it.
        if (Counter == 0)
        {
            cars[0].SetActive(true);
            locked.SetActive(false);
            buy.SetActive(false);
            LeftArrow.SetActive(false);
            RightArrow.SetActive(true);
            btnNext.SetActive(true);
            car_rates.enabled = true;
            car_rates.text = "Free";
        }
        // Indices 1 to 7 share one pattern. The ownership key is "car" plus index+1, so index 1
        // reads "car2". A missing key reads as 0, so a car stays locked until btn_buy stores 1.
        // Prices rise from 1000 here to 5000 at index 7 and must match the amounts checked in
        // btn_buy.
        if (Counter == 1)
        {
            cars[1].SetActive(true);
            LeftArrow.SetActive(true);
            RightArrow.SetActive(true);
            if (PlayerPrefs.GetInt("car2") == 1)
            {
                locked.SetActive(false);
                buy.SetActive(false);
                btnNext.SetActive(true);
                car_rates.enabled = false;
            }
            else
            {
                locked.SetActive(true);
                buy.SetActive(true);
                btnNext.SetActive(false);
                car_rates.enabled = true;
                car_rates.text = 1000.ToString() + " Coins" ;
            }
        }
        if (Counter == 2)
        {
            cars[2].SetActive(true);
            LeftArrow.SetActive(true);
            RightArrow.SetActive(true);
            if (PlayerPrefs.GetInt("car3") == 1)
            {
                locked.SetActive(false);
                buy.SetActive(false);
                btnNext.SetActive(true);
                car_rates.enabled = false;
            }
            else
            {
                locked.SetActive(true);
                buy.SetActive(true);
                btnNext.SetActive(false);
                car_rates.enabled = true;
                car_rates.text = 1500.ToString() + " Coins";
            }
        }
        if (Counter == 3)
        {
            cars[3].SetActive(true);
            LeftArrow.SetActive(true);
            RightArrow.SetActive(true);
            if (PlayerPrefs.GetInt("car4") == 1)
            {
                locked.SetActive(false);
                buy.SetActive(false);
                btnNext.SetActive(true);
                car_rates.enabled = false;
            }
            else
            {
                locked.SetActive(true);
                buy.SetActive(true);
                btnNext.SetActive(false);
                car_rates.enabled = true;
                car_rates.text = 2000.ToString() + " Coins";
            }
        }
        if (Counter == 4)
        {
            cars[4].SetActive(true);
            LeftArrow.SetActive(true);
            RightArrow.SetActive(true);
            if (PlayerPrefs.GetInt("car5") == 1)
            {
                locked.SetActive(false);
                buy.SetActive(false);
                btnNext.SetActive(true);
                car_rates.enabled = false;
            }
            else
            {
                locked.SetActive(true);
                buy.SetActive(true);
                btnNext.SetActive(false);
                car_rates.enabled = true;
                car_rates.text = 2500.ToString() + " Coins";
            }
        }
        if (Counter == 5)
        {
            cars[5].SetActive(true);
            LeftArrow.SetActive(true);
            RightArrow.SetActive(true);
            if (PlayerPrefs.GetInt("car6") == 1)
            {
                locked.SetActive(false);
                buy.SetActive(false);
                btnNext.SetActive(true);
                car_rates.enabled = false;
            }
            else
            {
                locked.SetActive(true);
                buy.SetActive(true);
                btnNext.SetActive(false);
                car_rates.enabled = true;
                car_rates.text = 3000.ToString() + " Coins";
            }
        }
        if (Counter == 6)
        {
            cars[6].SetActive(true);
            LeftArrow.SetActive(true);
            RightArrow.SetActive(true);
            if (PlayerPrefs.GetInt("car7") == 1)
            {
                locked.SetActive(false);
                buy.SetActive(false);
                btnNext.SetActive(true);
                car_rates.enabled = false;
            }
            else
            {
                locked.SetActive(true);
                buy.SetActive(true);
                btnNext.SetActive(false);
                car_rates.enabled = true;
                car_rates.text = 4000.ToString() + " Coins";
            }
        }
        if (Counter == 7)
        {
            cars[7].SetActive(true);
            LeftArrow.SetActive(true);
            // At the last car the right arrow is hidden, so the screen offers no step further
            // right.
            RightArrow.SetActive(false);
            if (PlayerPrefs.GetInt("car8") == 1)
            {
                locked.SetActive(false);
                buy.SetActive(false);
                btnNext.SetActive(true);
                car_rates.enabled = false;
            }
            else
            {
                locked.SetActive(true);
                buy.SetActive(true);
                btnNext.SetActive(false);
                car_rates.enabled = true;
                car_rates.text = 5000.ToString() + " Coins";
            }
        }
			
	}

    /// <summary>
    /// Buys the car at the current index if it is not yet owned. At index 0, or for an owned car,
    /// every branch is skipped and only the click plays. Example: with 1200 stored coins at index
    /// 1, the 1000 check passes, 200 is stored and car2 is set to 1, and the next Update hides buy
    /// and locked and shows btnNext.
    /// </summary>
    public void btn_buy()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        if (Counter == 1 && PlayerPrefs.GetInt("car2") != 1)
        {
            int coins = PlayerPrefs.GetInt("TotalScore");
            if (PlayerPrefs.GetInt("TotalScore") >= 1000)
            {
                coins -= 1000;
                // The new total and the flag are written before the coroutine starts, so Update
                // shows the purchase on the next frame even while the success panel is still up.
                PlayerPrefs.SetInt("TotalScore", coins);
                PlayerPrefs.SetInt("car2", 1);
                // The coroutine is started by its name, so renaming purchase_success or
                // unable_purchase breaks these calls without a compile error.
                StartCoroutine("purchase_success");
            }
            else
            {
                // The failure panel is turned on here and turned off by unable_purchase after two
                // seconds.
                unAableToPurchase.SetActive(true);
                StartCoroutine("unable_purchase");
            }
        }
        if (Counter == 2 && PlayerPrefs.GetInt("car3") != 1)
        {
            int coins = PlayerPrefs.GetInt("TotalScore");
            if (PlayerPrefs.GetInt("TotalScore") >= 1500)
            {
                coins -= 1500;
                PlayerPrefs.SetInt("TotalScore", coins);
                PlayerPrefs.SetInt("car3", 1);
                StartCoroutine("purchase_success");
            }
            else
            {
                unAableToPurchase.SetActive(true);
                StartCoroutine("unable_purchase");
            }
        }
        if (Counter == 3 && PlayerPrefs.GetInt("car4") != 1)
        {
            int coins = PlayerPrefs.GetInt("TotalScore");
            if (PlayerPrefs.GetInt("TotalScore") >= 2000)
            {
                coins -= 2000;
                PlayerPrefs.SetInt("TotalScore", coins);
                PlayerPrefs.SetInt("car4", 1);
                StartCoroutine("purchase_success");
            }
            else
            {
                unAableToPurchase.SetActive(true);
                StartCoroutine("unable_purchase");
            }
        }
        if (Counter == 4 && PlayerPrefs.GetInt("car5") != 1)
        {
            int coins = PlayerPrefs.GetInt("TotalScore");
            if (PlayerPrefs.GetInt("TotalScore") >= 2500)
            {
                coins -= 2500;
                PlayerPrefs.SetInt("TotalScore", coins);
                PlayerPrefs.SetInt("car5", 1);
                StartCoroutine("purchase_success");
            }
            else
            {
                unAableToPurchase.SetActive(true);
                StartCoroutine("unable_purchase");
            }
        }
        if (Counter == 5 && PlayerPrefs.GetInt("car6") != 1)
        {
            int coins = PlayerPrefs.GetInt("TotalScore");
            if (PlayerPrefs.GetInt("TotalScore") >= 3000)
            {
                coins -= 3000;
                PlayerPrefs.SetInt("TotalScore", coins);
                PlayerPrefs.SetInt("car6", 1);
                StartCoroutine("purchase_success");
            }
            else
            {
                unAableToPurchase.SetActive(true);
                StartCoroutine("unable_purchase");
            }
        }
        if (Counter == 6 && PlayerPrefs.GetInt("car7") != 1)
        {
            int coins = PlayerPrefs.GetInt("TotalScore");
            if (PlayerPrefs.GetInt("TotalScore") >= 4000)
            {
                coins -= 4000;
                PlayerPrefs.SetInt("TotalScore", coins);
                PlayerPrefs.SetInt("car7", 1);
                StartCoroutine("purchase_success");
            }
            else
            {
                unAableToPurchase.SetActive(true);
                StartCoroutine("unable_purchase");
            }
        }
        if (Counter == 7 && PlayerPrefs.GetInt("car8") != 1)
        {
            int coins = PlayerPrefs.GetInt("TotalScore");
            if (PlayerPrefs.GetInt("TotalScore") >= 5000)
            {
                coins -= 5000;
                PlayerPrefs.SetInt("TotalScore", coins);
                PlayerPrefs.SetInt("car8", 1);
                StartCoroutine("purchase_success");
            }
            else
            {
                unAableToPurchase.SetActive(true);
                StartCoroutine("unable_purchase");
            }
        }
    }

    /// <summary>
    /// Shows the success panel for two seconds, then hides it and the buy button. Update has
    /// already hidden buy once the flag was set.
    /// </summary>
    IEnumerator purchase_success()
    {
        purchasesccessfully.SetActive(true);
        yield return new WaitForSeconds(2f);
        buy.SetActive(false);
        purchasesccessfully.SetActive(false);
    }
    /// <summary>
    /// Keeps the failure panel on screen for two seconds. Each press starts its own timer, so
    /// repeated presses run overlapping timers.
    /// </summary>
    IEnumerator unable_purchase()
    {
        yield return new WaitForSeconds(2f);
        unAableToPurchase.SetActive(false);
    }

    public void back()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        // The AdsManager calls below still run, because the method carries on after the scene load
        // is requested.
        Application.LoadLevel("MainMenu");
        AdsManager.Instance.BackPress1();
        AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
    }

	public void next()
	{
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        // When PracticeModeController.storeChecker is set, Gameplay loads after three seconds with
        // the loading panel shown, and the flag is cleared so this path is taken once. Otherwise
        // ParkingLevels loads at once.
        if (PracticeModeController.storeChecker)
        {
            print("I am in");
            // Invoke names Load_Level by string, so renaming that method stops the delayed load
            // without a compile error.
            Invoke("Load_Level", 3);
            loading.SetActive(true);
            PracticeModeController.storeChecker = false;
        }
        else
        {
            print("I am in");
            Application.LoadLevel("ParkingLevels");
        }
        AdsManager.Instance.ShowAdmobSmallBannerTopLeft();
    }
    public void Load_Level()
    {

        Application.LoadLevel("Gameplay");

    }


    /// <summary>
    /// Hides every car, then steps left; at 0 the index stays where it is. Hiding first matters
    /// because Update only turns on the current car.
    /// </summary>
    public void CounterLeft()
    {
        foreach (GameObject c in cars)
        {
            c.SetActive(false);
        }
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        if (Counter > 0)
        {
            Counter--;
        }

    }

    /// <summary>
    /// Works like CounterLeft in the other direction, and Update hides the right arrow at index 7.
    /// </summary>
    public void CounterRight()
    {
        foreach (GameObject c in cars)
        {
            c.SetActive(false);
        }
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        if (Counter < 8)
        {
            Counter++;
        }
    }

    /// <summary>
    /// Opens the coin-purchase panel, and backpanel closes it again.
    /// </summary>
    public void buyCoins()
    {
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        purchasesPanel.SetActive(true);
    }
    public void backpanel()
    {
        purchasesPanel.SetActive(false);
    }
}
