using UnityEngine;

/// <summary>
/// The player's health, shared by every enemy that hits the player.
/// </summary>
public class PlayerProperties : MonoBehaviour
{
	public static float playerHealth = 100;
}
