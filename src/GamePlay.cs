using UnityEngine;

/// <summary>
/// The game's running score, which the death handlers add to.
/// </summary>
public class GamePlay : MonoBehaviour
{
	public static int score;
}
