using UnityEngine;

/// <summary>
/// Mode select screen: goes to the parking or challenge level lists, or back to "shop".
/// </summary>
public class ModeSelection: MonoBehaviour
{
	public GameObject loading;
	public AudioClip click;
    GameObject ausioSource;

    // Use this for initialization
    void Start ()
	{
		Time.timeScale = 1;
        ausioSource = GameObject.Find("Click");
    }

	public void parking()
	{
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel ("ParkingLevels");
	}
	public void challange()
	{
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("ChallangeLevels");
	}
	public void back()
	{
        ausioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("shop");
        // The panel shows only until the deferred scene load finishes at the end of the frame.
        loading.SetActive(true);
	}
}
