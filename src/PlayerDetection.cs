using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts hits against the player and sets Over once three have happened.
/// </summary>
public class PlayerDetection : MonoBehaviour
{


	AudioSource collisionSource;

    public static bool Over = false;

	/// <summary>
	/// Static so other scripts can read it; it is reset to 0 in Start on every scene load.
	/// </summary>
	public static int collisionCounter;

	// Use this for initialization
	void Start ()
	{
		Over = false;

		collisionCounter = 0;

		collisionSource = GameObject.Find("Collision").GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Once a third hit is counted, Over is set on the next frame and stays true until the
		// scene reloads.
		if (collisionCounter >= 3) 
		{
			Over = true;

		}
	}

	//Touch Clolliding Detection
	void OnCollisionEnter(Collision Col)
	{
		
		//Object Collided with Player
		if ((Col.transform.parent != null && Col.transform.parent.gameObject.tag == "PlayerAccident") || Col.gameObject.tag == "PlayerAccident")
		{
			collisionCounter++;
			// A hit landing while the sound is still playing restarts it, so every hit is heard.
			if (!collisionSource.isPlaying)
			{
				collisionSource.Play();
			}
			else
			{
				collisionSource.Play();
			}
		}
	}
}
