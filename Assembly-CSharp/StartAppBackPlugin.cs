/*
 * Loads a StartApp ad at start; on Escape, quits the app unless StartAppWrapper.onBackPressed,
 * given this object's name, returns true.
 */
using StartApp;
using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {

    private void Start()
    {
        StartAppWrapper.loadAd();
    }

    private void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape) && !StartAppWrapper.onBackPressed(this.gameObject.name))
        {
            exit();
        }
    }

    private void exit()
    {
        Application.Quit();
    }
}
