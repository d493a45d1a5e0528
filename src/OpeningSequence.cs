/*
 * Plays a timed intro: the first camera shows for 6.3 seconds, then the second for 6.
 */
using UnityEngine;
using System.Collections;

public class OpeningSequence : MonoBehaviour {
	public GameObject soliers;
	public GameObject enemies;
	public GameObject playermobile;

	public GameObject FirstCamera;
	public GameObject SecondCamera;

	/// <summary>
	/// Running Start as a coroutine lets the waits pause only this sequence, not the frame loop.
	/// </summary>
	public IEnumerator Start () {
		enemies.SetActive(false);
		playermobile.SetActive(false);
		FirstCamera.SetActive(true);
		SecondCamera.SetActive(false);

		yield return new WaitForSeconds(6.3f);

		FirstCamera.SetActive(false);
		SecondCamera.SetActive(true);

		yield return new WaitForSeconds(6f);
		FirstCamera.SetActive(false);
		SecondCamera.SetActive(false);

		// At 12.3 seconds both cameras are off, and control passes to the player object and the
		// enemies while the soldiers are hidden.
		playermobile.SetActive(true);
		soliers.SetActive(false);
		enemies.SetActive(true);
	}
	
	public void Update () {
	
	}
}
