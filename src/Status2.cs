/*
 * Keeps an enemy's hit points and runs its death. Damage lowers hp and stores the hit velocity,
 * and the hit that takes hp to zero or below calls Dead. Dead turns off the patrol, marine and
 * activation behaviours, plays a death clip, untags the object and destroys it after eight
 * seconds. Outside MG_run it also stops a fixed list of clips, hides the skinned mesh and shows
 * the ragdoll object. CopyTransformsRecurse copies pose and velocity from a live hierarchy onto a
 * body of same-named parts, then pushes its root with the stored hit velocity.
 */
using UnityEngine;

public class Status2 : MonoBehaviour
{

	public GameObject[] deadbody;
	public AudioClip hitsound;
	public string deadbodyRootName = "Root";
	public int hp = 100;
	private Vector3 velositydamage;
	public AnimationClip enemyDie;
	public AnimationClip DieOnBelt;
	private float dieTimeAttack = 15;
	public float dieTimeRunningState;
	public PatrolBehavior patrolBehaviour;
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown activationCode;
	public bool checkDeath=false;
	public GameObject dianaRegDoll;
	
	private int counter=0;
	
	private AS_ActionCamera actioncam;
	
	void Start ()
	{
		print ("Status22222");
		// CopyTransformsRecurse reads this, so Start must have run and the scene must hold an
		// AS_ActionCamera before that method is called.
		actioncam = (AS_ActionCamera)FindObjectOfType(typeof(AS_ActionCamera));
	}
	
	public void ApplyDamage (int damage, Vector3 velosity)
	{
		// Once hp is zero or below, later hits return here, so damage reaches Dead once. With hp
		// 100 and two hits of 60, hp goes to 40 and then to -20, and Dead runs on the second hit.
		if (hp <= 0)
			return;
		hp -= damage;
		velositydamage = velosity;
		if (hp <= 0) {
			// The integer Range excludes its upper bound, so three bodies give an index of 0, 1 or
			// 2.
			Dead (UnityEngine.Random.Range(0, deadbody.Length));
		}
	}
	
	public void ApplyDamage (int damage, Vector3 velosity, int deadIndex)
	{
		if (hp <= 0)
			return;
		hp -= damage;
		velositydamage = velosity;
		if (hp <= 0) {
			//add score
			GamePlay.score += 10;
			Dead (deadIndex);
		}
	}
	
	public void Dead (int index)
	{
		
		
		// A layer above the default 0 lets the death clip take precedence over lower-layer clips
		// while it plays.
		gameObject.animation [enemyDie.name].layer = 13;
		
		
		// While MG_run plays, the belt death clip starts instead of the death clip and the ragdoll;
		// the behaviours still go off and the object is untagged and destroyed.
		if(gameObject.animation.IsPlaying("MG_run")){
			
			gameObject.animation.Play(DieOnBelt.name);
			patrolBehaviour.enabled = false;
			marine.enabled = false;
			activationCode.enabled = false;
			checkDeath = true;
			gameObject.tag = "Untagged";
			Destroy (gameObject, 8f);
			
		}
		else{
			
			counter ++;
			print ("My Counter"+counter);
			
			
			// Plays the death clip at 70% of its normal speed.
			gameObject.animation [enemyDie.name].speed = 0.7f;
			
            gameObject.animation.Stop("run");
            gameObject.animation.Stop("bite");
            gameObject.animation.Stop("roar");
            gameObject.animation.Stop("standBite");
            gameObject.animation.Stop("howl");
            gameObject.animation.Stop("idleLookArround");
            gameObject.animation.Stop("jumpAttack");
            gameObject.animation.Stop("walk");
            gameObject.animation.Stop("biteHigh");
            gameObject.animation.Stop("biteLow");
            gameObject.animation.Stop("2LegsBiteAttack");
            gameObject.animation.Stop("2LegsClawsAttackL");
            gameObject.animation.Stop("4LegsBiteAttack");
            gameObject.animation.Stop("4LegsClawsAttackR");	
            gameObject.animation.Stop("getHit");	
            gameObject.animation.Stop("attack3");	
            gameObject.animation.Stop("idle2");	
            gameObject.animation.Stop("swim");	
            gameObject.animation.Stop("idle1");
            gameObject.animation.Stop("hornAttack2");
            gameObject.animation.Stop("walking");
            gameObject.animation.Stop("howl");
			
			// The field is static, so clearing it affects every MarineTroopHitDownToRun, not just
			// this object's marine.
			MarineTroopHitDownToRun.isAttck = false;
			
			print ("My Counter2"+counter);
			
			gameObject.animation.Play(enemyDie.name);
			
			patrolBehaviour.enabled = false;
			marine.enabled = false;
			activationCode.enabled = false;
			checkDeath = true;
			marine.attack = false;
			
			// GetComponentInChildren returns the first match, so only one skinned mesh is hidden
			// while the ragdoll object is shown in its place.
			GetComponentInChildren<SkinnedMeshRenderer>().enabled = false;
			dianaRegDoll.SetActive(true);
			
			gameObject.tag = "Untagged";
			Destroy (gameObject, 8f);
			
		}
	
	}
	
	
	/// <summary>
	/// Each child of dst is matched by name to a child of src; a child with no match is skipped
	/// along with its whole subtree. velositydamage holds the last recorded hit, so the root push
	/// uses whatever damage stored before this call.
	/// </summary>
	public void CopyTransformsRecurse (Transform src, GameObject dst)
	{
		dst.transform.position = src.position;
		dst.transform.rotation = src.rotation;
		if (dst.rigidbody && src.rigidbody)
			dst.rigidbody.velocity = src.rigidbody.velocity;
		// When the action camera follows this object, it is moved to the body's root part.
		if (actioncam.ObjectTargetRoot == gameObject && dst.name == deadbodyRootName) {
			actioncam.ObjectTarget = dst.gameObject;
		}
		
		if (dst.name == deadbodyRootName && dst.rigidbody) {
			// Impulse applies the stored hit velocity as one instant push, and only to the root
			// part.
			dst.rigidbody.AddForce (velositydamage, ForceMode.Impulse);
		}
		// go for all childs
		foreach (Transform child in dst.transform) {
			Transform curSrc = src.Find (child.name);
			if (curSrc)
				CopyTransformsRecurse (curSrc, child.gameObject);
		}
	}
	
}
