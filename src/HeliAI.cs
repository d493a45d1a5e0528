using UnityEngine;

/// <summary>
/// This is Helicopter's AI script, which controls it's movement and the timing of its departure and the enemies jumping out.
/// </summary>
public class HeliAI : MonoBehaviour {
	// Static bool, set to true when the scene starts and false when the helicopter departs.
	public static bool heliArrival;
	public float verticalDistance;
	public float maxMovementSpeed;
	public Transform target;
	public GameObject helitarget;
	public GameObject rope;

	// Static bool, set when the enemies jump out.
	public static bool heliEnemiesJumpOut;

	// Use this for initialization
	void Start () {
		
		// Static, so it outlives scene reloads; Start resets it each time.
		heliArrival = true;

		// Time delay before enemies jump out.
		Invoke("EnemiesJumpOut", 11);


 		// Time delay before the helicopter departs.
		Invoke("heliReadyToFly", 10);

		Invoke("ShouldInstantiateHeliEnemy", 5);
		
	}
	// Update is called once per frame
	void Update () {
		
		// Helicopter flies towards a point "verticalDistance" below the target.
		// It stops here so that the enemies can land on the close ground.
		var dir = target.position - transform.position;
		// Aims below the target, e.g. a target at y 20 with verticalDistance 5 gives a goal at y
		// 15.
		dir.y -= verticalDistance;
		transform.position += Vector3.ClampMagnitude (dir, maxMovementSpeed) * Time.deltaTime;

		print (Vector3.Distance (target.position, gameObject.transform.position));

		if (Vector3.Distance (target.position, gameObject.transform.position) < 0.007) {
		}
	}

	/// <summary>
	/// Invoked by name, so renaming it silently stops departure. Runs at 10 s, before the jump-out
	/// at 11 s.
	/// </summary>
	void heliReadyToFly() {

		heliArrival = false;

		// Activating HeliAIReturn.
		HeliAIReturn.heliDepart = true;
	}

	// Time delay before enemies can slide down from the ropes.
	// It's "heliEnemiesJumpOut" because heliarrival is already used.
	void EnemiesJumpOut () {

		heliEnemiesJumpOut = true;

	}

	void ShouldInstantiateHeliEnemy () {
	}
}
