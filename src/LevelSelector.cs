using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class LevelSelector : MonoBehaviour {
	public Color32[] colorArray;
	public Material ballMaterial;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void ChangeLevel(int pointNumber)
	{
		// Colours the shared material asset so the choice carries into SoccerGame. pointNumber
		// must be a valid colorArray index.
		ballMaterial.color = colorArray[pointNumber];

		SceneManager.LoadScene("SoccerGame");
	}
}
