/*
 * Keeps hit points and runs the death of a creature driven by AI_Birds. Damage lowers hp and
 * stores the hit velocity, and the hit that takes hp to zero or below calls Dead. Dead turns off
 * the patrol and AI_Birds behaviours, plays a death clip, untags the object and destroys it after
 * 3.7 seconds. Outside MG_run it also stops a fixed set of clips, including flying, and hides the
 * skinned mesh. CopyTransformsRecurse mirrors a live hierarchy's pose onto a body of same-named
 * parts.
 */
using UnityEngine;

public class Status3 : MonoBehaviour {

	public GameObject[] deadbody;
	public AudioClip hitsound;
	public string deadbodyRootName="Root";
	public int hp=100;
	private Vector3 velositydamage;
	public AnimationClip enemyDie;
	public AnimationClip DieOnBelt;
	private float dieTimeAttack = 15;
	public float dieTimeRunningState ;
	public PatrolBehavior patrolBehaviour;
	public AI_Birds marine;
	public ActivationCodeHitDown activationCode;
	public bool checkDeath = false;
	
	private int counter=0;
	
	private AS_ActionCamera actioncam;
	
	void Start () 
	{
		print ("Status22222");
		actioncam = (AS_ActionCamera)FindObjectOfType(typeof(AS_ActionCamera));
	}
	
	
	
	public void ApplyDamage(int damage, Vector3 velosity)
	{
		// A hit arriving when hp is already zero or below is ignored, so damage calls Dead only
		// once.
		if(hp <=0)
			return;
		hp-=damage;
		velositydamage = velosity;
		if (hp <= 0) {
			// The upper bound is excluded, so three bodies give an index of 0, 1 or 2.
			Dead (Random.Range(0, deadbody.Length));
		}
	}
	public void ApplyDamage(int damage, Vector3 velosity, int deadIndex)
	{
		if(hp <=0)
			return;
		hp-=damage;
		velositydamage = velosity;
		if (hp <= 0) {
			//add score
			GamePlay.score += 10;
			Dead (deadIndex);
		}
	}
	public void Dead (int index)
	{
		
		
		
		
		// A layer above the default 0 lets the death clip take precedence over lower-layer clips.
		gameObject.animation [enemyDie.name].layer = 13;
		
		
		// When MG_run is playing, the belt clip plays instead of the death clip and the mesh stays
		// shown; the behaviours still go off and the creature is untagged and removed.
		if(gameObject.animation.IsPlaying("MG_run")){
			
			gameObject.animation.Play(DieOnBelt.name);
			patrolBehaviour.enabled = false;
			marine.enabled = false;
			checkDeath = true;
			gameObject.tag = "Untagged";
			// The object is removed 3.7 seconds later, so the belt clip gets that long to play.
			Destroy(gameObject, 3.7f);
			
		}
		else{
			
			counter ++;
			print ("My Counter"+counter);
			
			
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
			gameObject.animation.Stop("flying");
			// The field is static, so clearing it affects every MarineTroopHitDownToRun instance.
			MarineTroopHitDownToRun.isAttck = false;
			
			print ("My Counter2"+counter);
			
			gameObject.animation.Play(enemyDie.name);
			
			patrolBehaviour.enabled = false;
			marine.enabled = false;
			checkDeath = true;
			
			
			
			// Only the first SkinnedMeshRenderer found is hidden; a second mesh among the children
			// stays visible.
			GetComponentInChildren<SkinnedMeshRenderer>().enabled = false;
			
			gameObject.tag = "Untagged";
			Destroy(gameObject, 3.7f);
			
		}
		
	}
	/// <summary>
	/// Children of dst are matched to src children by name; a child with no match is skipped
	/// together with its subtree.
	/// </summary>
	public void CopyTransformsRecurse(Transform src, GameObject dst)
	{
		dst.transform.position = src.position;
		dst.transform.rotation = src.rotation;
		if(dst.rigidbody&&src.rigidbody)
			dst.rigidbody.velocity = src.rigidbody.velocity;
		if(actioncam.ObjectTargetRoot == gameObject&&dst.name==deadbodyRootName) {
			actioncam.ObjectTarget = dst.gameObject;
		}
		
		if(dst.name==deadbodyRootName&&dst.rigidbody) {
			// The stored hit velocity is applied once, as an impulse, to the root part only.
			dst.rigidbody.AddForce(velositydamage,ForceMode.Impulse);
		}
		// go for all childs
		foreach(Transform child in dst.transform)
		{
			Transform curSrc = src.Find(child.name);
			if(curSrc)
				CopyTransformsRecurse(curSrc, child.gameObject);
		}
	}
	
	
}
