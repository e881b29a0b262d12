/*
 * Shows the banner when scene index 1 loads and hides it in other scenes, then polls the "ads"
 * PlayerPrefs integer each frame as a command, so other code can ask for an ad by writing 1 to 7
 * to that key.
 */
using UnityEngine;

public class myAdsController : MonoBehaviour {

    private void Start()
    {
        if (Application.loadedLevel == 1)
        {
            AdsManager.ShowBanner();
       } else
       {
            AdsManager.HideBanner();
       }
        
    }

    private void Update()
    {
        // Each branch sets the key back to 0, so a request runs once and the later checks in the
        // same frame read 0 and are skipped; at most one ad call happens per frame.
        if (PlayerPrefs.GetInt("ads", 0) == 1)
        {
            AdsManager.HideBanner();
            PlayerPrefs.SetInt("ads", 0);
        }
        if (PlayerPrefs.GetInt("ads", 0) == 2)
        {
            AdsManager.ShowBanner();
            PlayerPrefs.SetInt("ads", 0);
        }
        if (PlayerPrefs.GetInt("ads", 0) == 3)
        {
            AdsManager.ShowAdmobInterstitial();
            PlayerPrefs.SetInt("ads", 0);
        }
        if (PlayerPrefs.GetInt("ads", 0) == 4)
        {
            AdsManager.ShowUnityAdmob();
            PlayerPrefs.SetInt("ads", 0);
        }
        if (PlayerPrefs.GetInt("ads", 0) == 5)
        {
            AdsManager.showUnityAdmobHeyzapp();
            PlayerPrefs.SetInt("ads", 0);
        }
        if (PlayerPrefs.GetInt("ads", 0) == 6)
        {
            AdsManager.ShowHeyzappUnityAdmob();
            PlayerPrefs.SetInt("ads", 0);
        }
        if (PlayerPrefs.GetInt("ads", 0) == 7)
        {
            AdsManager.ShowStartAppInterstitial();
            PlayerPrefs.SetInt("ads", 0);
        }
    }

}
