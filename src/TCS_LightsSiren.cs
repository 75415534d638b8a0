using UnityEngine;

/// <summary>
/// Drives the siren and flash patterns by lerping the lights' intensities each frame.
/// </summary>
public class TCS_LightsSiren : MonoBehaviour {

	public bool sirenOn;										// Bool turns on siren, overrides flash.
	public bool flashLightsOn;									// Bool turns on flash.
	public Light[] lightGroup1;									// Array of siren lights group 1, modeled after 2001 Crown Vic.
	public Light[] lightGroup2;									// Array of siren lights group 2.
	public Light[] headLights;									// Array of head lights.
	
	// Use this for initialization
	void Start () {
		// This resets the global time scale whenever the component starts, which affects every
		// other script.
		Time.timeScale = 1f;
	}
	
	// Update is called once per frame
	void Update () {
		// Siren control.
		if (sirenOn) {
			// Parittan light group.
			if (Mathf.Approximately ((int)Time.time % 2, 0) && Mathf.Approximately ((int)(Time.time * 20) % 3, 0)) {	
				foreach (Light myLight in lightGroup1) {
					myLight.intensity = Mathf.Lerp (myLight.intensity, 3, Time.deltaTime * 50);
				}
			} else {
				foreach (Light myLight in lightGroup1) {
					myLight.intensity = Mathf.Lerp (myLight.intensity, 0.0f, Time.deltaTime * 10);
				}
			
				// Todellinen valolajittelu
				if (Mathf.Approximately ((int)(Time.time * 20) % 3, 0)) {
					foreach (Light myLight in lightGroup2) {		
						myLight.intensity = Mathf.Lerp (myLight.intensity, 3, Time.deltaTime * 50);
					}
				} else {
					foreach (Light myLight in lightGroup2) {		
						myLight.intensity = Mathf.Lerp (myLight.intensity, 0, Time.deltaTime * 10);
					}
				}
			}
			
			// Head lights, looks complicated but essentially it just sets the lights to very high intensity every split second, making it 'flash'.
			if (Mathf.Approximately ((int)(Time.time * 10) % 40, 0)) {
				foreach (Light myLight in headLights) {
					myLight.intensity = Mathf.Lerp (myLight.intensity, 3, Time.deltaTime * 50);
				}
			} else {
				foreach (Light myLight in headLights) {
					myLight.intensity = Mathf.Lerp (myLight.intensity, 0.0f, Time.deltaTime * 10);
				}
			}
		}
		
		// Flash light control.
		if (flashLightsOn && !sirenOn) {
			// Only runs with the siren off, since the siren overrides the flash.
			if (Mathf.Approximately ((int)(Time.time * 20) % 2, 0)) {
				if (Mathf.Approximately ((int)(Time.time * 20) % 20, 0)) {
					foreach (Light myLight in lightGroup1) {
						myLight.intensity = Mathf.Lerp (myLight.intensity, 3, Time.deltaTime * 50);
					}				
				}
			} else {
				foreach (Light myLight in lightGroup1) {
					myLight.intensity = Mathf.Lerp (myLight.intensity, 0.0f, Time.deltaTime * 10);
				}
			}
		}
	}
}
