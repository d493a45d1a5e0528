using UnityEngine;

/// <summary>
/// An on-screen joystick: takes a touch that begins on the left half of the screen, and position follows
/// that touch's offset from where it began, each axis -1..1, back to zero when the touch ends.
/// </summary>
public class MPJoystick : MonoBehaviour
{
	public Vector2 position;
	
	private int fingerId = -1;
	private Vector2 start;
	
	void Update ()
	{
		// A full axis is a tenth of the screen height away from where the touch began.
		float range = Screen.height * 0.1f;
		foreach(Touch touch in Input.touches)
		{
			if(fingerId == -1 && touch.phase == TouchPhase.Began && touch.position.x < Screen.width / 2)
			{
				fingerId = touch.fingerId;
				start = touch.position;
			}
			if(touch.fingerId != fingerId){continue;}
			if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				fingerId = -1;
				position = Vector2.zero;
			}
			else
			{
				position = new Vector2(Mathf.Clamp((touch.position.x - start.x) / range, -1, 1), Mathf.Clamp((touch.position.y - start.y) / range, -1, 1));
			}
		}
	}
}
