using UnityEngine;

/// <summary>
/// The player's firing script; isPause holds the enemies while the game is paused.
/// </summary>
public class PlayerFire : MonoBehaviour
{
	public static bool isPause;
}
