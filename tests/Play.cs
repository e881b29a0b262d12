using Xunit;
using UnityEngine;

// The tests share the engine's and the game's statics, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the application anew, as a player's launch would.
public abstract class Play {
	protected Play() {
		Engine.Reset();
		GameController.isPause = false;
		GameController.maxHealth = 100;
		GameController.isHealthEnd = false;
		GameController.isHealthFallStart = false;
		GameController.NUMBER_OF_ENEMY_KILL = 0;
		PlayerAutoMove.isPlayerMoveActive = false;
		MainMenue.Adfirst = false;
	}

	protected static int Count(string line) => Debug.log.FindAll(l => l == line).Count;

	protected static bool Drawn(string start) => GUI.drawn.Exists(d => d.StartsWith(start));
}
