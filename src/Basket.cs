/*
 * Handles the hoop. Touching its collider plays the rim sound. Entering its trigger counts a goal:
 * it adds one to the score text, flags the goal for ShootScript, speeds up the aiming arrow, and
 * plays the effect and net sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class Basket : MonoBehaviour {
	public GameObject score;
	public AudioClip basketSound;
	public AudioClip ropeGoal;
	public GameObject particleObj;
	public Vector3 explosionPosition;
	public ShootScript shootScript;
	AudioSource hoopAudioSource;
	// Use this for initialization
	void Start () {
	    hoopAudioSource = GetComponent<AudioSource>();			
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter()
	{
        hoopAudioSource.clip = basketSound;
        hoopAudioSource.Play();
	}

	void OnTriggerEnter(Collider other)
	{
	 	
	 		
	    // The score lives only as on-screen text, so that text must hold a parseable integer.
	    // Every trigger entry adds one, whatever its tag.
	    int currentScore = int.Parse(score.GetComponent<Text>().text);
	    currentScore += 1;
	    score.GetComponent<Text>().text = currentScore.ToString();

	    if (other.tag == "Ball") {
	    	Destroy(other.gameObject);
			shootScript.RestartShot();
	    }
		
	    shootScript.isGoal = true; 
	    shootScript.arrowSpeed +=0.03f;
	    Instantiate(particleObj, explosionPosition, particleObj.transform.rotation);
	    hoopAudioSource.clip = ropeGoal;
	    hoopAudioSource.Play();
	}
}
