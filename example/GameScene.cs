using System.Reflection;
using UnityEngine;

// The level scene that Unity would load, built in code and joined as the scripts expect.
public static class GameScene {
	public static GameController Build() {
		GameObject player = new GameObject("Player");
		Animation animation = player.AddComponent<Animation>();
		for (int n = 1; n <= 15; n++)
			animation.AddClip("Waypoint" + n);
		// The enemies' own code is not part of the project: each pack's enemies die after 5 s
		// more than the pack before, so the packs clear as the frames run.
		for (int n = 1; n <= 3; n++) {
			GameObject pack = new GameObject("EnemyPack" + n);
			for (int e = 1; e <= 2; e++) {
				GameObject enemy = new GameObject("Zombie" + n + "." + e);
				enemy.transform.parent = pack.transform;
				enemy.AddComponent<CapsuleCollider>();
				enemy.AddComponent<DestroyAfter>().destroyAfter = 5 * n;
			}
		}
		new GameObject("MainCameraRoot");
		new GameObject("BreathAnim");
		GameObject level = new GameObject("GameController");
		level.AddComponent<AudioSource>();
		GameController game = level.AddComponent<GameController>();
		// Unity's inspector would wire the blank textures and the clips by field.
		foreach (FieldInfo field in typeof(GameController).GetFields())
			if (field.FieldType == typeof(Texture))
				field.SetValue(game, new Texture(field.Name, 64));
			else if (field.FieldType == typeof(AudioClip))
				field.SetValue(game, new AudioClip(field.Name));
		game.guiSkin = new GUISkin { customStyles = new GUIStyle[6] };
		for (int i = 0; i < 6; i++)
			game.guiSkin.customStyles[i] = new GUIStyle();
		game.moveController = new GameObject("MoveController");
		game.rotateController = new GameObject("RotateController");
		game.fireButton = new GameObject("FireButton");
		WeaponScript weapon = new GameObject("Weapon").AddComponent<WeaponScript>();
		weapon.transform.parent = player.transform;
		weapon.bulletsLeft = 30;
		weapon.magazines = 4;
		game.weaponScript = weapon;
		GameObject ads = new GameObject("Ads");
		ads.AddComponent<myAdsController>();
		ads.AddComponent<StartAppBackPlugin>();
		new GameObject("Demo").AddComponent<Demo>();
		GameObject debris = new GameObject("Debris");
		debris.transform.parent = new GameObject("Ruins").transform;
		debris.AddComponent<DetachChildrenAndDestroy>();
		new GameObject("Beam").transform.parent = debris.transform;
		new GameObject("Stone").transform.parent = debris.transform;
		return game;
	}
}
