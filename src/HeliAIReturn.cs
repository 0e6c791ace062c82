using UnityEngine;

/// <summary>
/// The helicopter's flight back to its own target. HeliAI1 sets heliDepart when the heli is ready
/// to fly back.
/// </summary>
[System.Serializable]
public class HeliAIReturn : HeliAI
{
	public static bool heliDepart;
}
