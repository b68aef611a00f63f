/*
 * Animates the four main-menu buttons with DOTween on start. Each one slides in horizontally from
 * its own offset, then moves vertically to its own target, with staggered delays so they arrive in
 * turn.
 */
using UnityEngine;
using DG.Tweening;

public class MoveUI : MonoBehaviour
{

    public Transform startButton;
    public Transform moreGamesButton;
    public Transform rateButton;
    public Transform quitButton;
    public float firstMoveFrom;
    public float secondMoveFrom;
    public float thirdMoveFrom;
    public float fourthMoveFrom;
    public float firstMoveTO;
    public float secondMoveTO;
    public float thirdMoveTO;
    public float fourthMoveTO;


    // Use this for initialization
    void Start()
    {
        // DOTween is initialized before any tween is created, with recycling off and safe mode on.
        DOTween.Init(false, true, LogBehaviour.Default);
        MoveHorizontal();
        MoveVertical();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void MoveHorizontal()
    {
        // From(true) makes the value relative, so each button starts offset by that amount and
        // slides back to its placed position over one second after a one-second delay.
        startButton.DOLocalMoveX(firstMoveFrom, 1).SetDelay(1).From(true);
        moreGamesButton.DOLocalMoveX(secondMoveFrom, 1).SetDelay(1).From(true);
        rateButton.DOLocalMoveX(thirdMoveFrom, 1).SetDelay(1).From(true);
        quitButton.DOLocalMoveX(fourthMoveFrom, 1).SetDelay(1).From(true);
    }

    public void MoveVertical()
    {
        // Starts at two seconds, once the horizontal slide has ended; the other buttons follow at
        // 2.1 and 2.3 seconds.
        startButton.DOLocalMoveY(firstMoveTO, 1).SetDelay(2);
     
        moreGamesButton.DOLocalMoveY(secondMoveTO, 1).SetDelay(2);
        // Fades the image to full alpha. The start button gets no fade.
        moreGamesButton.gameObject.GetComponent<UnityEngine.UI.Image>().DOFade(1, 1).SetDelay(2);
       
        rateButton.DOLocalMoveY(thirdMoveTO, 1).SetDelay(2.1f);
        rateButton.gameObject.GetComponent<UnityEngine.UI.Image>().DOFade(1, 1).SetDelay(2.1f);
        
        quitButton.DOLocalMoveY(fourthMoveTO, 1).SetDelay(2.3f);
        quitButton.gameObject.GetComponent<UnityEngine.UI.Image>().DOFade(1, 1).SetDelay(2.3f);
    }
}
