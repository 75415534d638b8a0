/*
 * Keeps its own static parkOk, separate from parkingPoint's, which is true while a body-tagged
 * collider is inside this trigger.
 */
using UnityEngine;
using UnityEngine.UI; 
public class parkingPoint1 : MonoBehaviour 
{
	public static bool parkOk = false;

	// Use this for initialization
	
	void Start ()
	{
		parkOk = false;
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.transform.tag == "body") 
		{
			parkOk = true;
		}
	}
	void OnTriggerExit(Collider other)
	{
		if (other.transform.tag == "body") 
		{
			parkOk = false;
		}
	}
}
