/*
 * At start, creates one persistent anchor object unless it already exists.
 */
using UnityEngine;

public class adsAnchor : MonoBehaviour {
	GameObject anchor;

	void Start () {
		if (GameObject.Find ("anchor") == null) {
			anchor = new GameObject();
			anchor.name = "anchor";
			DontDestroyOnLoad (anchor);
		}
	}

	void Update () {
	
	}
}
