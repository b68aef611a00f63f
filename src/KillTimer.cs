using UnityEngine;

public class KillTimer : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Destroys its own object three seconds after it is first enabled.
        Destroy(gameObject, 3f);
	}
}
