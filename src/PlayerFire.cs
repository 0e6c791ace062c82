using UnityEngine;

/// <summary>
/// The player's weapon; isPause holds the enemies while the game is paused.
/// </summary>
public class PlayerFire : MonoBehaviour
{
	public static bool isPause;
}
