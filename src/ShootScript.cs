/*
 * Runs the shooting loop each physics step. It shows the remaining shots and bobs the aiming arrow
 * between y -2 and 2. On Fire1 it launches a ball whose impulse is tilted by the arrow's height,
 * and it ends the game once no shots or ball remain. RestartShot re-arms the next shot.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ShootScript : MonoBehaviour {

	public GameObject ball;
	public Vector3 ballPos ;
	public Vector3 throwSpeed = new Vector3(0, 40, 41);
	private int availableShots = 5;
	private bool thrown = false;
	GameObject ballClone;
	public GameObject availableShotsGO;
	public float arrowSpeed = 0.1f;
	public GameObject arrow;
	bool goUp = true;
	public PauseMenu pauseMenu;
	public GameObject comboText;
	public bool isGoal;
	private bool isShotTime;
	public Vector3 gravity;
	// Use this for initialization
	void Start () 
	{
		Physics.gravity = gravity;

	}
	
	void FixedUpdate () 
	{
		availableShotsGO.GetComponent<Text>().text = availableShots.ToString();

		// The arrow moves only while no shot is in flight.
		if (arrow.transform.position.y < 2f && goUp && isShotTime == false)
		{
			arrow.transform.position += new Vector3(0, arrowSpeed, 0);
		}
		if (arrow.transform.position.y >= 2) {
			goUp = false;
		}
		if (goUp == false && isShotTime == false) {
			arrow.transform.position -= new Vector3(0, arrowSpeed, 0);
		}
		if (arrow.transform.position.y <= -2) {
			goUp = true;
		}

		if (Input.GetButton("Fire1") && !thrown && availableShots > 0) 
		{
			thrown = true;
			isShotTime = true;
			isGoal = false;
			availableShots--; 
			ballClone = Instantiate(ball, ballPos, transform.rotation) as GameObject;

			// A lower arrow gives a stronger throw. At y = 1.5 the impulse is (0, 37, 38); at y =
			// -2 it is (0, 44, 45).
			throwSpeed.y = throwSpeed.y + arrow.transform.position.y * -2f;
			throwSpeed.z = throwSpeed.z + arrow.transform.position.y * -2f;
			ballClone.GetComponent<Rigidbody>().AddForce(throwSpeed, ForceMode.Impulse);
		}				

		if (ballClone != null) 
		{
			// A ball that falls below y = -46 is removed, and the shot is re-armed with the
			// default impulse.
			if (ballClone.transform.position.y < -46) 
			{
				Destroy (ballClone);
				thrown = false;
				isShotTime = false;
				throwSpeed = new Vector3(0, 40, 41); 
			}
		}
		
		// A goal scored on the last shot restores one shot and briefly shows the combo text.
		if (availableShots == 0 && isGoal) 
		{
			availableShots++;
			StartCoroutine(WaitSome());
			isGoal = false;
		}

		// GameOver sets the time scale to zero, which stops further FixedUpdate calls.
		if (availableShots == 0 && ballClone == null) 
		{
			arrow.GetComponent<Renderer>().enabled = false;
			CallPause();
		}
	}
		
	void CallPause()
	{		
		pauseMenu.GameOver();
	}

	public void RestartShot()
	{
		thrown = false;
		isShotTime = false;
		throwSpeed = new Vector3(0, 40, 41);
	}

	IEnumerator WaitSome()
	{
		comboText.SetActive(true);
		yield return new WaitForSeconds(2.0f);
		comboText.SetActive(false);
	}
}
