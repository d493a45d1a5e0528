using UnityEngine;

/// <summary>
/// A soldier's climb down the rope and up the stairs; SoldierAcitve turns it off near the ground.
/// </summary>
public class StairSoldierAI : MonoBehaviour
{
}
