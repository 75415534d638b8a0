/*
 * Resets the time scale on start, then loads the MainMenu scene after three seconds of scaled
 * time.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Loading: MonoBehaviour
{
	void Start ()
	{
		Time.timeScale = 1;
		StartCoroutine ("menuload");	
	}

	IEnumerator menuload()
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel ("MainMenu");
	}
}
