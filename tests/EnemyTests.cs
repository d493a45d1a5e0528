/*
 * Checks how enemy status scripts die. Damage or a raised static flag plays a death clip and turns
 * off the enemy's behaviours. Status2 also hides the mesh, shows the ragdoll and drops the "enemy"
 * tag. Scoring, sounds and counters are checked, and the dead object must be removed after a set
 * delay. Creature builds a test enemy and sets its fields through dynamic, so one helper serves
 * Status2 and Status3 alike.
 */
using UnityEngine;
using Xunit;

public class EnemyTests : SceneTest
{
	[Fact]
	public void Job8_Status2DiesOnce_AndItsRagdollPoseTargetsTheActionCamera()
	{
		AS_ActionCamera actionCamera = new GameObject("ActionCamera").AddComponent<AS_ActionCamera>();
		GameObject creature = Creature<Status2>();
		Status2 status = creature.GetComponent<Status2>();
		GameObject root = new GameObject("Root");
		root.transform.parent = creature.transform;
		// The creature stands at the origin, so this Root sits at world height 1, and the
		// ragdoll's Root must take that pose.
		root.transform.localPosition = new Vector3(0, 1, 0);
		status.dianaRegDoll.SetActive(false);
		GameObject ragdollRoot = new GameObject("Root");
		ragdollRoot.AddComponent<Rigidbody>();
		ragdollRoot.transform.parent = status.dianaRegDoll.transform;
		actionCamera.ObjectTargetRoot = creature;
		Host.Step();

		status.ApplyDamage(100, new Vector3(0, 0, 5));
		Assert.True(creature.animation.IsPlaying("die"));
		Assert.Equal(0.7f, creature.animation["die"].speed);
		Assert.False(status.patrolBehaviour.enabled || status.marine.enabled || status.activationCode.enabled);
		Assert.False(creature.GetComponentInChildren<SkinnedMeshRenderer>().enabled);
		Assert.True(status.dianaRegDoll.activeSelf);
		Assert.Equal("Untagged", creature.tag);
		// Clearing the flag and hitting again proves that a second death does not run: checkDeath
		// stays false.
		status.checkDeath = false;
		status.ApplyDamage(100, Vector3.zero);
		Assert.False(status.checkDeath);

		status.CopyTransformsRecurse(creature.transform, status.dianaRegDoll);
		Assert.Same(ragdollRoot, actionCamera.ObjectTarget);
		Assert.Equal(1, ragdollRoot.transform.position.y, 3);
		// The ragdoll's Rigidbody velocity must carry the z of the force passed with the first
		// hit, 5.
		Assert.Equal(5, ragdollRoot.rigidbody.velocity.z, 3);

		// Together these checks require removal about 8 s after death, between 7.9 s and 8.1 s.
		Run(7.9f);
		Assert.True(creature);
		Run(0.2f);
		Assert.False(creature);
	}

	[Fact]
	public void Job7_RaisedIsdie5MakesItsSoldierFallScoreOnceAndGo()
	{
		GameObject soldier = Scenes.Soldier<status5>("enemy5", 10);
		status5 status = soldier.GetComponent<status5>();
		GamePlay.score = 0;
		// Raising the static flag alone kills the soldier on the next step, and the flag is
		// lowered again. The score rises by exactly 1, and two sounds play.
		BRILALINFps.isdie5 = true;
		Host.Step();
		Assert.True(soldier.animation.IsPlaying("Daying_on_back"));
		Assert.False(status.patrolBehaviour.enabled || status.marine.enabled || status.activHit.enabled);
		Assert.Equal(1, GamePlay.score);
		Assert.False(BRILALINFps.isdie5);
		Assert.Equal(2, Host.sounds.Count);

		Run(1.1f);
		Assert.True(soldier);
		Run(0.2f);
		Assert.False(soldier);
		// The score still reads 1 after removal, so the death counted once.
		Assert.Equal(1, GamePlay.score);

		// status4 also counts its removal.
		GameObject other = Scenes.Soldier<status4>("enemy4", 10);
		status4.counter = 0;
		BRILALINFps.isdie4 = true;
		Run(1.3f);
		Assert.False(other);
		Assert.Equal(1, status4.counter);
	}

	[Fact]
	public void Job8_OnTheBeltTheBeltClipStartsAndItStillGoes_DeadIndexScores10_Status3GoesAfter3_7s()
	{
		AS_ActionCamera actionCamera = new GameObject("ActionCamera").AddComponent<AS_ActionCamera>();
		GameObject belt = Creature<Status2>();
		// Dying while "MG_run" plays must pick the dieOnBelt clip instead of die.
		belt.animation.Play("MG_run");
		belt.GetComponent<Status2>().ApplyDamage(100, Vector3.zero);
		Assert.True(belt.animation.IsPlaying("dieOnBelt"));
		Assert.False(belt.animation.IsPlaying("die"));
		Assert.False(belt.GetComponent<PatrolBehavior>().enabled);
		Assert.Equal("Untagged", belt.tag);

		GameObject bird = Creature<Status3>();
		GamePlay.score = 0;
		bird.GetComponent<Status3>().ApplyDamage(100, Vector3.zero, 0);
		Assert.Equal(10, GamePlay.score);
		Assert.True(bird.animation.IsPlaying("die"));
		Assert.False(bird.GetComponent<AI_Birds>().enabled);
		Run(3.6f);
		Assert.True(bird);
		actionCamera.ObjectTargetRoot = bird;
		GameObject pose = new GameObject("Root");
		bird.GetComponent<Status3>().CopyTransformsRecurse(bird.transform, pose);
		Assert.Same(pose, actionCamera.ObjectTarget);
		Run(0.2f);
		Assert.False(bird);
		Assert.True(belt);
		// Removal comes 3.6 + 0.2 + 4.3 = 8.1 s after the belt enemy died, past the 8 s delay seen
		// above.
		Run(4.3f);
		Assert.False(belt);
	}

	/// <summary>A creature with its death clips, behaviours and skinned mesh, and Status2's ragdoll.</summary>
	static GameObject Creature<TStatus>() where TStatus : Component
	{
		GameObject go = new GameObject("Creature");
		go.tag = "enemy";
		go.AddComponent<Animation>();
		new GameObject("Mesh").AddComponent<SkinnedMeshRenderer>().transform.parent = go.transform;
		dynamic status = go.AddComponent<TStatus>();
		status.deadbody = new GameObject[0];
		status.enemyDie = new AnimationClip { name = "die" };
		status.DieOnBelt = new AnimationClip { name = "dieOnBelt" };
		status.patrolBehaviour = go.AddComponent<PatrolBehavior>();
		status.activationCode = go.AddComponent<ActivationCodeHitDown>();
		if (status is Status2)
		{
			status.marine = go.AddComponent<MarineTroopHitDownToRun>();
			status.dianaRegDoll = new GameObject("Ragdoll");
		}
		else status.marine = go.AddComponent<AI_Birds>();
		return go;
	}
}
