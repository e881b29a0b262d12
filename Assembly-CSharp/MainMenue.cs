using UnityEngine;

public class MainMenue : MonoBehaviour
{
	// Set by GameController when a level starts.
	public static bool Adfirst;
}
