/*
 * Sets the static parkOk while a collider tagged body is inside this trigger. The flag is shared
 * by all instances and reset in Start.
 */
using UnityEngine;
using UnityEngine.UI; 
public class parkingPoint : MonoBehaviour 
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
