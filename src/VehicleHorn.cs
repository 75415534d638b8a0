/*
 * Plays and stops the AudioSource on the object named HornSource, which Start looks up after the
 * first frame ends.
 */
using UnityEngine;
using System.Collections;

public class VehicleHorn : MonoBehaviour {
	private AudioSource hornSource;							// Reference to the horn AudioSource.
	
	// Use this for initialization
	IEnumerator Start () {
		yield return new WaitForEndOfFrame ();
		hornSource = GameObject.Find ("HornSource").GetComponent<AudioSource>();
	}
	
	public void HornOn () {
		// Checking isPlaying first keeps repeated presses from restarting the clip.
		if (!hornSource.isPlaying) {
			hornSource.Play();
		}
	}
	
	public void HornOff () {
		if (hornSource.isPlaying) {
			hornSource.Stop();
		}
	}
}
