using UnityEngine;
using DG.Tweening;
public class MoveCamera : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void MoveCameraToScreenNumber(int ScreenNumber)
    {
        // Screens sit 6.49 units apart; e.g. screen 2 slides to x 12.98.
        Camera.main.transform.DOLocalMoveX(6.49f * ScreenNumber, 0.2f);
    }

    public void StartTime()
    {
      Time.timeScale = 1;
    }
}
