/*
 * Plays a timed intro: the player and static enemies start hidden, cam2 shows from 7 to 15
 * seconds, the static enemies appear at 15, and at 19 seconds the helicopter and enemies are
 * hidden and the player is enabled.
 */
using UnityEngine;
using System.Collections;

public class heliwait : MonoBehaviour {
	public GameObject enemystatic,enemystatic2,heli;								
	public GameObject cam1,cam2;
	public GameObject playermobile;

	public AudioClip helisound, enemysound;
	
	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine, so each wait pauses only this sequence.
	/// </summary>
	IEnumerator Start () {

		enemystatic.SetActive(false);
		enemystatic2.SetActive(false);
		playermobile.SetActive(false);
		cam1.SetActive (true);
		cam2.SetActive (false);
		yield return new WaitForSeconds(7.0f);
		cam1.SetActive (false);
		cam2.SetActive (true);
		yield return new WaitForSeconds (8.0f);
		cam1.SetActive (true);
		cam2.SetActive (false);
		enemystatic.SetActive(true);
		enemystatic2.SetActive(true);
		yield return new WaitForSeconds (4.0f);
		heli.SetActive (false);
		playermobile.SetActive (true);
		enemystatic.SetActive (false);
		enemystatic2.SetActive (false);
	}
	
	void Update () {
	
	}
}
