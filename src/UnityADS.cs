/*
 * At start, shows a Unity ad if the anchor object exists and an ad is ready.
 */
using UnityEngine;

public class UnityADS : MonoBehaviour {

	void Start () {
		if (GameObject.Find ("anchor") != null) {
			if (UnityEngine.Advertisements.Advertisement.IsReady ()) {
				// Show the ad:
				UnityEngine.Advertisements.Advertisement.Show();
			}
		}
	}
	
	void Update () {
	
	}
}
