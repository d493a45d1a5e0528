/*
 * Turns one object toward another's position by at most two radians per second, one step per call,
 * so it must be called every frame; Start, Update and the target field do nothing.
 */
using UnityEngine;

public class RotatetowardsTarget : MonoBehaviour {

	private GameObject target;
	
	void Start () {

	}
	
    void Update () {
	
	}

    static public void rotateTowardPoint(GameObject target, GameObject objectPos){
		var targetDirection = target.transform.position - objectPos.transform.position;
		var singleStep = 2 *  Time.deltaTime;
		var newDirection = Vector3.RotateTowards(objectPos.transform.forward, targetDirection, singleStep, 0.0f);
		objectPos.transform.rotation = Quaternion.LookRotation(newDirection);
	}
}
