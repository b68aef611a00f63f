/*
 * Button handlers that open a store listing or a rating page through the platform.
 */
using UnityEngine;

public class MoreGamesLink : MonoBehaviour {

    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Tiny+Towel");
    }

    public void RateThisGame()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.CydeTro.Soccer");
    }
}
