using UnityEngine;

/// <summary>
/// A bird creature's AI; Status3 disables it when the bird dies.
/// </summary>
public class AI_Birds : MonoBehaviour
{
}
