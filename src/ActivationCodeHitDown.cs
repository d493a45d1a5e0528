using UnityEngine;

/// <summary>
/// A soldier's reaction to being hit; the death handlers disable it.
/// </summary>
public class ActivationCodeHitDown : MonoBehaviour
{
}
