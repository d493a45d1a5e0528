/*
 * Runs the same-timed jeep cutscene with no soldiers or enemies. Cameras switch at 7, 11.3 and
 * 12.3 seconds, and the player object appears at 12.3. The second camera turns off at 13.3, and
 * the jeep is destroyed at 16.3.
 */
using UnityEngine;
using System.Collections;

public class jeepwait1 : MonoBehaviour {

	public GameObject jeep;

	public GameObject FirstCamera;
	public GameObject SecondCamera;
	public GameObject ThirdCamera;
	public GameObject playermobile;

	public IEnumerator Start () {
	
	ThirdCamera.SetActive(false);
	playermobile.SetActive(false);
	jeep.SetActive(true);
	FirstCamera.SetActive(true);
	SecondCamera.SetActive(false);

	yield return new WaitForSeconds(7f);

	FirstCamera.SetActive(false);
	SecondCamera.SetActive(true);

	yield return new WaitForSeconds(4.3f);
	
		ThirdCamera.SetActive(true);

	yield return new WaitForSeconds(1f);

	ThirdCamera.SetActive(false);
	playermobile.SetActive(true);

	yield return new WaitForSeconds(1f);

    SecondCamera.SetActive(false);
	yield return new WaitForSeconds(3f);

	Destroy(jeep);

	}
	
	public void Update () {
	
	}
}
