/*
 * Runs on each thrown ball: every collision plays its sound, the shooter is re-armed after three
 * seconds, and the ball is destroyed after four.
 */
using UnityEngine;
using System.Collections;

public class BallKiller : MonoBehaviour {

    ShootScript shootScript;
    AudioSource audioSource;


	// Use this for initialization
	void Start () {
        // Needs an object named _BigBro with a ShootScript in the scene.
        shootScript = GameObject.Find("_BigBro").GetComponent<ShootScript>();
        StartCoroutine(Wait());
        audioSource = GetComponent<AudioSource>();
        Destroy(gameObject, 4.0f);
      
	}
	
	// Update is called once per frame
	void Update () {
        
	}

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(3.0f);
        shootScript.RestartShot();
    }

    void OnCollisionEnter()
    {
        audioSource.Play();
    }
    
}
