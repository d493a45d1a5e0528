using UnityEngine;

/// <summary>
/// A soldier's patrol; the death handlers disable it.
/// </summary>
public class PatrolBehavior : MonoBehaviour
{
}
