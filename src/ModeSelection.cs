/*
 * Mode-selection buttons; each plays the click clip, then loads the parking levels, challenge
 * levels or shop scene.
 */
using UnityEngine;

public class ModeSelection: MonoBehaviour
{
	public GameObject loading;
	public AudioClip click;
    GameObject audioSource;

    // Use this for initialization
    void Start ()
	{
		Time.timeScale = 1;
        audioSource = GameObject.Find("Click");
    }

	public void parking()
	{
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel ("ParkingLevels");
	}
	public void challange()
	{
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("ChallangeLevels");
	}
	public void back()
	{
        audioSource.GetComponent<AudioSource>().PlayOneShot(click);
        Application.LoadLevel("shop");
        // Activated after LoadLevel returns, still within this frame; the other two buttons show
        // no loading panel.
        loading.SetActive(true);
	}
}
