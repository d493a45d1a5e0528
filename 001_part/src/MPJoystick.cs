using UnityEngine;

public class MPJoystick : MonoBehaviour
{
	public Vector2 position;
}
