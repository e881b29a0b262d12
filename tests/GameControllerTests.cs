/*
 * Plays the level scene that GameScene builds, at level 2 and 1920x1080, and checks GameController
 * through what the stubs record: drawn GUI lines, logged sounds, ad calls and level loads,
 * PlayerPrefs and the static game state. Tests drive it with taps, Escape and frames; Plays and
 * Count read the log, Drawn the last OnGUI pass.
 */
using System.Text.RegularExpressions;
using Xunit;
using UnityEngine;

// The level scene at 1920x1080, as the example plays it.
public class GameControllerTests : Play {
	private readonly GameController game;

	/// <summary>
	/// Play's constructor runs first, so the scene is built on a freshly reset engine.
	/// </summary>
	public GameControllerTests() {
		Application.loadedLevel = 2;
		game = GameScene.Build();
	}

	/// <summary>
	/// Counts log lines naming any of the clips, separated by "|", at exactly that volume scale.
	/// </summary>
	private static int Plays(string clips, string volumeScale) => Debug.log.FindAll(l => Regex.IsMatch(l, "^PlayOneShot (" + clips + ") " + volumeScale + "$")).Count;

	[Fact]
	public void LevelStartSizesTheBarSchedulesTheLoopsAndReadsTheSound() {
		PlayerPrefs.SetString("SoundStatus", "OFF");
		// 241 frames, at 0 s through exactly 8 s, so anything due at 8 s has run.
		Engine.Run(8 + 1f / Engine.framesPerSecond);
		Assert.True(MainMenue.Adfirst);
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Drawn("texture healthBGTexture at 21,21 size 358x48"));
		Assert.Equal(2, Plays("birdSound|windStretSound|crowSound|wolfSound", "0.7"));
		Assert.Equal(2, Plays("longWolfSound|dog4Sound|woldfHowlSound|windStartSound|templeWindSound|dog5Sound|winderShortSound", "1"));
		Assert.Equal(1, Plays("zombieHorrerSound|nightInsectSound|nightmareSewerSound", "2"));
		// 2 + 2 + 1: no other sound may play in these 8 s.
		Assert.Equal(5, Debug.log.FindAll(l => l.StartsWith("PlayOneShot")).Count);
	}

	[Fact]
	public void PauseScreenMutesAndItsButtonsWork() {
		// Inside the pause button, which at this size is drawn at 1728,54 size 192x192.
		Engine.Tap(1800, 100);
		Engine.Step();
		Assert.True(GameController.isPause);
		// Still 4 after the step: the button is read in OnGUI, after every Update of the frame has
		// run.
		Assert.Equal(4, PlayerPrefs.GetInt("ads", 0));
		Engine.Step();
		// The mute shows only in the next frame.
		Assert.Equal(0, AudioListener.volume);
		Assert.True(Drawn("label \"PAUSED\""));
		Assert.False(Drawn("label \"30/4\""));
		Engine.Tap(1400, 700);
		Engine.Step();
		Engine.Step();
		Assert.False(GameController.isPause);
		Assert.Equal(1, AudioListener.volume);
		Engine.KeyDown(KeyCode.Escape);
		Engine.Step();
		// Restart from the pause screen: BreathAnim is gone and level 2 is loaded again.
		Engine.Tap(900, 700);
		Engine.Step();
		Assert.Null(GameObject.Find("BreathAnim"));
		Assert.Equal("LoadLevel 2", Debug.log[^1]);
		Assert.False(GameController.isPause);
		GameController.maxHealth = 50;
		Engine.KeyDown(KeyCode.Escape);
		Engine.Step();
		// Back to level 1, with health reset to 100.
		Engine.Tap(400, 700);
		Engine.Step();
		Assert.Equal("LoadLevel 1", Debug.log[^1]);
		Assert.Equal(100, GameController.maxHealth);
		Assert.False(GameController.isPause);
		GameController.maxHealth = 40;
		Engine.Step();
		Engine.KeyDown(KeyCode.Escape);
		Engine.Step();
		// With health at 40, which the health test shows sets levelfail, Escape no longer pauses.
		Assert.False(GameController.isPause);
	}

	[Fact]
	public void ClearedPackStartsItsWaypointMoveOnceAndMissingPacksAreSkipped() {
		// An empty pack counts as cleared at once, while packs 4 to 12 do not exist and are passed
		// over.
		new GameObject("EnemyPack13");
		Engine.Step();
		Assert.Equal(new[] { "Point 13:", "---hello13---", "CrossFade Waypoint13 on layer 5", "AdsManager.showUnityAdmobHeyzapp" }, Debug.log.FindAll(l => !l.StartsWith("PlayOneShot") && !l.StartsWith("StartApp") && l != "AdsManager.HideBanner"));
		Assert.False(game.rotateController.activeSelf);
		Assert.False(game.fireButton.activeSelf);
		Assert.True(game.moveController.activeSelf);
		Assert.True(PlayerAutoMove.isPlayerMoveActive);
		// Pack 1's enemies, set to 5 s, still count through these 150 frames and are gone within
		// the next second.
		Engine.Run(5);
		Assert.Equal(0, Count("CrossFade Waypoint1 on layer 5"));
		Engine.Run(1);
		Assert.Equal(1, Count("CrossFade Waypoint1 on layer 5"));
		Assert.Equal(5, GameObject.Find("Player").GetComponent<Animation>()["Waypoint1"].layer);
		Assert.Equal(0, Count("CrossFade Waypoint2 on layer 5"));
		// Waypoint13 is started once, not again on later frames.
		Assert.Equal(1, Count("CrossFade Waypoint13 on layer 5"));
	}

	[Fact]
	public void HudDrawsHealthToMaxHealthAndAmmoWhileNoAutoMove() {
		GameController.maxHealth = 50;
		Engine.Step();
		// At maxHealth 50 the bar is 151 wide.
		Assert.True(Drawn("texture healthFGTexture at 64,59 size 151x-28"));
		Assert.True(Drawn("button pauseTexture at 1728,54 size 192x192"));
		Assert.True(Drawn("label \"30/4\""));
		// Auto-move hides the pause button and ammo but keeps the health bar.
		PlayerAutoMove.isPlayerMoveActive = true;
		Engine.Step();
		Assert.False(Drawn("button pauseTexture"));
		Assert.False(Drawn("label \"30/4\""));
		Assert.True(Drawn("texture healthFGTexture"));
	}

	[Fact]
	public void HealthCuesAndTheGameOverScreen() {
		GameController.maxHealth = 81;
		Engine.Run(1);
		Assert.Equal(1, Count("PlayOneShot breath1Sound 5"));
		GameController.maxHealth = 40;
		Engine.Step();
		// Falling to 40 plays the second breath cue and fails the level.
		Assert.Equal(1, Count("PlayOneShot breath2Sound 5"));
		Assert.True(game.levelfail);
		GameController.maxHealth = 0;
		// While paused, the game-over screen is not drawn.
		GameController.isPause = true;
		Engine.Step();
		Assert.False(Drawn("label \"Game Over\""));
		GameController.isPause = false;
		GameController.NUMBER_OF_ENEMY_KILL = 7;
		Engine.Run(1);
		Assert.Equal(1, Count("AdsManager.ShowHeyzappUnityAdmob"));
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal(60, GameObject.Find("MainCameraRoot").transform.eulerAngles.x);
		foreach (string label in new[] { "Game Stats", "XP Earned", "Zombies killed", "XP Level", "7", "Game Over" })
			Assert.True(Drawn("label \"" + label + "\""));
		// Retry: level 2 reloads with health and kills reset.
		Engine.Tap(1300, 750);
		Engine.Step();
		Assert.Contains("LoadLevel 2", Debug.log);
		Assert.Equal(100, GameController.maxHealth);
		Assert.Equal(0, GameController.NUMBER_OF_ENEMY_KILL);
		GameController.maxHealth = 81;
		Engine.KeyDown(KeyCode.Escape);
		Engine.Step();
		Assert.True(GameController.isPause);
		// A second breath1 play shows the cue fires again after the restart.
		Assert.Equal(2, Count("PlayOneShot breath1Sound 5"));
		GameController.isPause = false;
		GameController.maxHealth = 0;
		Engine.Step();
		// Menu button on the game-over screen: level 1.
		Engine.Tap(500, 750);
		Engine.Step();
		Assert.Contains("LoadLevel 1", Debug.log);
		Assert.Equal(100, GameController.maxHealth);
	}

	[Fact]
	public void AdsValueFromPlayIsActedOnByMyAdsController() {
		// The first frame runs every Start before Escape is pressed.
		Engine.Step();
		Engine.KeyDown(KeyCode.Escape);
		Engine.Step();
		Assert.True(GameController.isPause);
		// The ad call and the reset to 0 both come within the step of the Escape press.
		Assert.Equal(1, Count("AdsManager.ShowAdmobInterstitial"));
		Assert.Equal(0, PlayerPrefs.GetInt("ads", -1));
	}
}
