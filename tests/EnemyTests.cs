using UnityEngine;
using Xunit;

public class EnemyTests : SceneTest
{
	[Fact]
	public void Job8_Status2DiesOnce_AndItsRagdollPoseTargetsTheActionCamera()
	{
		AS_ActionCamera actionCamera = new GameObject("ActionCamera").AddComponent<AS_ActionCamera>();
		GameObject creature = new GameObject("Creature");
		creature.tag = "enemy";
		creature.AddComponent<Animation>();
		Status2 status = creature.AddComponent<Status2>();
		status.deadbody = new GameObject[0];
		status.enemyDie = new AnimationClip { name = "die" };
		status.DieOnBelt = new AnimationClip { name = "dieOnBelt" };
		status.patrolBehaviour = creature.AddComponent<PatrolBehavior>();
		status.marine = creature.AddComponent<MarineTroopHitDownToRun>();
		status.activationCode = creature.AddComponent<ActivationCodeHitDown>();
		new GameObject("Mesh").AddComponent<SkinnedMeshRenderer>().transform.parent = creature.transform;
		GameObject root = new GameObject("Root");
		root.transform.parent = creature.transform;
		root.transform.localPosition = new Vector3(0, 1, 0);
		status.dianaRegDoll = new GameObject("Ragdoll");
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
		status.checkDeath = false;
		status.ApplyDamage(100, Vector3.zero);
		Assert.False(status.checkDeath);

		status.CopyTransformsRecurse(creature.transform, status.dianaRegDoll);
		Assert.Same(ragdollRoot, actionCamera.ObjectTarget);
		Assert.Equal(1, ragdollRoot.transform.position.y, 3);
		Assert.Equal(5, ragdollRoot.rigidbody.velocity.z, 3);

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
		Assert.Equal(1, GamePlay.score);
	}
}
