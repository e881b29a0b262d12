/*
 * Checks the ad scripts and the two lifetime scripts through the stub engine: Demo's buttons,
 * myAdsController's banner by level and its handling of the saved "ads" value,
 * StartAppBackPlugin's back press, DestroyAfter's delay and DetachChildrenAndDestroy. Each test
 * starts from Play's reset, so Debug.log holds only what the test caused.
 */
using Xunit;
using UnityEngine;

public class AdsAndLifetimeTests : Play {
	[Fact]
	public void DemoButtonsReachAdsManager() {
		GameScene.Build();
		Demo demo = GameObject.Find("Demo").GetComponent<Demo>();
		demo.ShowBanner();
		demo.HideBanner();
		demo.ShowInterstitial();
		demo.ShowTestSuit();
		Assert.Equal(new[] { "AdsManager.ShowBanner", "AdsManager.HideBanner", "AdsManager.ShowInterstitial", "AdsManager.ShowMediationTestSuit" }, Debug.log);
	}

	[Theory]
	[InlineData(1, "AdsManager.ShowBanner")]
	[InlineData(2, "AdsManager.HideBanner")]
	public void BannerShowsOnLevelOneOnly(int level, string call) {
		Application.loadedLevel = level;
		new GameObject("Ads").AddComponent<myAdsController>();
		Engine.Step();
		Assert.Equal(new[] { call }, Debug.log);
	}

	[Fact]
	public void AdsFlagRunsItsCallOnceAndOtherValuesAreLeft() {
		new GameObject("Ads").AddComponent<myAdsController>();
		Engine.Step();
		string[] calls = { "HideBanner", "ShowBanner", "ShowAdmobInterstitial", "ShowUnityAdmob", "showUnityAdmobHeyzapp", "ShowHeyzappUnityAdmob", "ShowStartAppInterstitial" };
		// Values 1 to 7 map in order onto calls, so ads = 3 expects ShowAdmobInterstitial; 8 is
		// past the table and must log nothing and keep its value.
		for (int ads = 1; ads <= 8; ads++) {
			Debug.log.Clear();
			PlayerPrefs.SetInt("ads", ads);
			Engine.Step();
			// The second step proves the call runs once: after the first frame "ads" is 0, so
			// nothing more may be logged.
			Engine.Step();
			Assert.Equal(ads <= 7 ? new[] { "AdsManager." + calls[ads - 1] } : new string[0], Debug.log);
			Assert.Equal(ads <= 7 ? 0 : ads, PlayerPrefs.GetInt("ads", -1));
		}
	}

	[Fact]
	public void BackShowsTheLoadedAdThenQuits() {
		new GameObject("Ads").AddComponent<StartAppBackPlugin>();
		// Down loads one ad; the first up spends it on the back press instead of quitting; the
		// second up finds none loaded and quits.
		Engine.KeyDown(KeyCode.Escape);
		Engine.Step();
		Assert.Equal(new[] { "StartApp.loadAd" }, Debug.log);
		Engine.KeyUp(KeyCode.Escape);
		Engine.Step();
		Assert.False(Engine.quit);
		Assert.Equal("StartApp shows its ad on the back press from Ads", Debug.log[^1]);
		Engine.KeyUp(KeyCode.Escape);
		Engine.Step();
		Assert.True(Engine.quit);
	}

	[Fact]
	public void DestroyAfterWaitsItsSecondsFromStart() {
		new GameObject("Zombie").AddComponent<DestroyAfter>();
		// 450 frames take the clock to 14.97 s with the object still there; it is gone after the
		// frame at 15 s, although destroyAfter was left at 0.
		Engine.Run(15);
		Assert.NotNull(GameObject.Find("Zombie"));
		Engine.Step();
		Assert.Null(GameObject.Find("Zombie"));
	}

	[Fact]
	public void DetachMovesChildrenUpOrToTheRootsAndDestroys() {
		// Run once under a Ruins parent and once at the root: Beam must end where Debris was and
		// stay in the scene while Debris goes.
		foreach (Transform parent in new[] { new GameObject("Ruins").transform, null }) {
			GameObject debris = new GameObject("Debris");
			debris.transform.parent = parent;
			debris.AddComponent<DetachChildrenAndDestroy>();
			GameObject beam = new GameObject("Beam");
			beam.transform.parent = debris.transform;
			Engine.Step();
			Assert.Null(GameObject.Find("Debris"));
			Assert.Same(parent, beam.transform.parent);
			Assert.Contains(beam, Engine.objects);
		}
	}
}
