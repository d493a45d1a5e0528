using UnityEngine;
using System.Collections;

public class rotatevehcle : MonoBehaviour {
	public bool stop = true;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
// Moves backward in local space at 9 units per second.
transform.Translate(Vector3.back * Time.deltaTime * 9.0f);
				// stop is cleared as the coroutine starts, so the turn starts only once.
				if (stop) {
						stop = false;
						StartCoroutine (rotates ());
				}
	}
	IEnumerator rotates()
	{
		yield return new WaitForSeconds(10.0f);
		// Turns once by a single frame's worth of 110 degrees per second.
		transform.Rotate(Vector3.up * Time.deltaTime * 110.0f);
		yield return new WaitForSeconds(1.0f);
		stop = false;
	}
}
