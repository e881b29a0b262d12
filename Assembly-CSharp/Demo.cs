using UnityEngine;


public class Demo : MonoBehaviour {



    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Each method only forwards to AdsManager, so the ad behaviour lives there.
	/// </summary>
	public void ShowBanner(){
		AdsManager.ShowBanner();
	}

	public void HideBanner(){
		AdsManager.HideBanner();
	}

	public void ShowInterstitial(){
		AdsManager.ShowInterstitial();
	}

	public void ShowTestSuit(){
		AdsManager.ShowMediationTestSuit();
	}


}
