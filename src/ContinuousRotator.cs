/*
 * Spins its object about world up, one degree per second.
 */
using UnityEngine;

public class ContinuousRotator : MonoBehaviour {
	public void Start () {
	
	}
	
	public void Update () {
		transform.Rotate(Vector3.up * Time.deltaTime, Space.World);
	}
}
