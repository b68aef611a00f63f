/*
 * Splash screen that waits three seconds, then loads the scene at build index one.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Load1ScreenLevel : MonoBehaviour {

    // Use this for initialization
    void Start () {
        StartCoroutine("WaitForLoad");
    }
    IEnumerator WaitForLoad()
    {
        yield return new WaitForSeconds(3.0f);
        SceneManager.LoadScene(1);
    }
}
