using UnityEngine;

/// <summary>
/// A marine's attack; the death handlers disable it and clear its attack flags.
/// </summary>
public class MarineTroopHitDownToRun : MonoBehaviour
{
	public bool attack;
	public static bool isAttck;
}
