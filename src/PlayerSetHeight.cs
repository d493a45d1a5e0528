/*
 * Each frame, once height reaches 5.890225, pins y there and x to 903.6406, keeping z unchanged.
 */
using UnityEngine;

public class PlayerSetHeight : MonoBehaviour {
	
	private Vector3 temp;
	
	
	void Start () {
		
	}
	
	void Update () {
		if (transform.position.y >= 5.890225f ){
			print("PlayerHeight");
			temp.y=5.890225f;
			temp.x=903.6406f;
			temp.z = transform.position.z;
			transform.position = temp;
			print("Current" + transform.position);
		}
	}
}
