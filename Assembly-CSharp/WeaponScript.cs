using UnityEngine;

public class WeaponScript : MonoBehaviour
{
	// Shown by GameController's ammo counter as bulletsLeft/magazines.
	public int bulletsLeft;
	public int magazines;
}
