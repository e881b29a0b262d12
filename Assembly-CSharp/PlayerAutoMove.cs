using UnityEngine;

public class PlayerAutoMove : MonoBehaviour
{
	// True while the player walks to the next waypoint; GameController sets it when a pack is
	// cleared and hides the pause button and ammo counter while it holds.
	public static bool isPlayerMoveActive;
}
