/*
 * Shows the pause and game-over panel. Pausing freezes time, shows the panel, hides the
 * directional light, plays a sound and requests an interstitial ad. Both reload methods restore
 * the time scale before loading a scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class PauseMenu : MonoBehaviour {

	public GameObject pausePanel;
	public Text myPauseText;
	public  AudioSource pauseSource;		
	public Basket basketScript;
	public GoogleMobileAdsDemoScript googleADS;
	private int adsCounter;
	public GameObject directionLight;
	// Use this for initialization

    
	void Start () 
	{
		pausePanel.SetActive(false);
        
       
	}
	// Update is called once per frame
	void Update () {
		if (adsCounter == 4) {
			adsCounter = 0; 
		}
	}

	public void GameOver()
	{		
		PauseMyGame();
		// Reads the score back from Basket's score text, so that text must parse as an integer.
		myPauseText.text = string.Format("SCORE\n{0}\nTRY AGAIN", int.Parse(basketScript.score.GetComponent<Text>().text));
	}

	public void PauseMyGame()
	{
		Time.timeScale = 0;
        ArriveOfPausePanel();
		pauseSource.Play();
	}

	public void CleanerMethod()
	{	
		// The time scale must be reset first, because PauseMyGame set it to zero and the value
		// would otherwise stay frozen in the loaded scene.
		Time.timeScale = 1;
		SceneManager.LoadScene("SoccerGame");
	}

	public void BackLoadLevelAgain()
	{
		Time.timeScale = 1;
		SceneManager.LoadScene("Menu");
	}
    
    public void ArriveOfPausePanel()
    {
        pausePanel.SetActive(true);       
        directionLight.SetActive(false);
        Debug.Log("Panel Arrived");
         googleADS.PressForInterstitial();
    }
    
	
}
