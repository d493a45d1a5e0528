/*
 * Runs a jeep cutscene in which the first camera shows for 7 seconds and the second for 4.3. A
 * third camera then appears for 1 second, after which the player object is shown. Soldiers replace
 * three enemies at 13.3 seconds, and the jeep is destroyed at 16.3.
 */
using UnityEngine;
using System.Collections;

public class jeepwait : MonoBehaviour {

	public GameObject soldiers;
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	public GameObject jeep;

	public GameObject FirstCamera;
	public GameObject SecondCamera;
	public GameObject ThirdCamera;
	public GameObject playermobile;

	public IEnumerator Start () {
	
	soldiers.SetActive(false);
	ThirdCamera.SetActive(false);
	playermobile.SetActive(false);
	jeep.SetActive(true);
	FirstCamera.SetActive(true);
	SecondCamera.SetActive(false);

	yield return new WaitForSeconds(7f);

	FirstCamera.SetActive(false);
	SecondCamera.SetActive(true);

	yield return new WaitForSeconds(4.3f);
	
		// The second camera is left active, so both cameras are on during this second.
		ThirdCamera.SetActive(true);

	yield return new WaitForSeconds(1f);

	ThirdCamera.SetActive(false);
	playermobile.SetActive(true);

	yield return new WaitForSeconds(1f);

    SecondCamera.SetActive(false);
	soldiers.SetActive(true);
	enemy1.SetActive(false);
	enemy2.SetActive(false);
	enemy3.SetActive(false);
	yield return new WaitForSeconds(3f);

	Destroy(jeep);

	}
	
	public void Update () {
	
	}
}
