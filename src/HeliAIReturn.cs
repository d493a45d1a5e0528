using UnityEngine;

/// <summary>
/// The helicopter's way back; HeliAI raises heliDepart when it is time to leave.
/// </summary>
public class HeliAIReturn : MonoBehaviour
{
	public static bool heliDepart;
}
