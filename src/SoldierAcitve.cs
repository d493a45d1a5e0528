using UnityEngine;

/// <summary>
/// This also controls before landing enemy, which patrols up the stairs.
/// This controls the deactivation of "StairSoldierAI.js" when an enemy sliding
/// down the ropes reach it's script-determining distance to the ground.
/// </summary>
public class SoldierAcitve : MonoBehaviour {
	public StairSoldierAI beforeLanding;
	public Transform terrainGround;
	public float distanceFromGround;

	public static bool enemyDead;

	// Use this for initialization
	void Start () {

		// Static and shared by every soldier; each Start resets it for all.
		enemyDead = false;

		beforeLanding.enabled = true;
		
	}
	
	// Update is called once per frame
	void Update () {

		// Straight-line distance to terrainGround's position, not height above the ground, so
		// horizontal offset counts too.
		if (Vector3.Distance (gameObject.transform.position, terrainGround.position) <= distanceFromGround  && enemyDead == false) {

			beforeLanding.enabled = false;

		}

	}
}
