using UnityEngine;
using Xunit;

public class CutSceneTests : SceneTest
{
	[Fact]
	public void Job10_JeepwaitSwitchesCamerasAndActorsOnItsTimeline()
	{
		jeepwait cut = new GameObject("jeepwait").AddComponent<jeepwait>();
		GameObject first = cut.FirstCamera = new GameObject("FirstCamera");
		GameObject second = cut.SecondCamera = new GameObject("SecondCamera");
		GameObject third = cut.ThirdCamera = new GameObject("ThirdCamera");
		GameObject player = cut.playermobile = new GameObject("Player");
		GameObject soldiers = cut.soldiers = new GameObject("Soldiers");
		GameObject enemy = cut.enemy1 = new GameObject("Enemy1");
		cut.enemy2 = new GameObject("Enemy2");
		cut.enemy3 = new GameObject("Enemy3");
		GameObject jeep = cut.jeep = new GameObject("Jeep");

		// Cameras 1, 2, 3, then the player, the soldiers and an enemy.
		Host.Step();
		Assert.Equal("100001", Active(first, second, third, player, soldiers, enemy));
		RunTo(6.9f);
		Assert.Equal("100001", Active(first, second, third, player, soldiers, enemy));
		RunTo(7.1f);
		Assert.Equal("010001", Active(first, second, third, player, soldiers, enemy));
		RunTo(11.4f);
		Assert.Equal("011001", Active(first, second, third, player, soldiers, enemy));
		RunTo(12.4f);
		Assert.Equal("010101", Active(first, second, third, player, soldiers, enemy));
		RunTo(13.4f);
		Assert.Equal("000110", Active(first, second, third, player, soldiers, enemy));
		Assert.False(cut.enemy2.activeSelf || cut.enemy3.activeSelf);
		RunTo(16.2f);
		Assert.True(jeep);
		RunTo(16.4f);
		Assert.False(jeep);
	}

	[Fact]
	public void Job11_HeliFliesBelowItsTarget_DepartsAt10s_EnemiesJumpOutAt11s()
	{
		HeliAI heli = new GameObject("Heli").AddComponent<HeliAI>();
		heli.target = new GameObject("Target").transform;
		heli.target.position = new Vector3(0, 20, 50);
		heli.verticalDistance = 5;
		heli.maxMovementSpeed = 10;
		HeliAIReturn.heliDepart = HeliAI.heliEnemiesJumpOut = false;

		Host.Step();
		Assert.True(HeliAI.heliArrival);
		Run(1);
		Assert.InRange(heli.transform.position.magnitude, 9.5f, 10.5f);
		RunTo(9.9f);
		Assert.True(HeliAI.heliArrival);
		Assert.False(HeliAIReturn.heliDepart);
		RunTo(10.1f);
		Assert.False(HeliAI.heliArrival);
		Assert.True(HeliAIReturn.heliDepart);
		Assert.False(HeliAI.heliEnemiesJumpOut);
		RunTo(11.1f);
		Assert.True(HeliAI.heliEnemiesJumpOut);
		Assert.InRange(Vector3.Distance(heli.transform.position, new Vector3(0, 15, 50)), 0, 0.5f);
	}

	[Fact]
	public void Job12_StairSoldierAIGoesOffWithinDistanceFromGround()
	{
		GameObject go = new GameObject("Soldier");
		go.transform.position = new Vector3(0, 5, 0);
		SoldierAcitve soldier = go.AddComponent<SoldierAcitve>();
		soldier.beforeLanding = go.AddComponent<StairSoldierAI>();
		soldier.beforeLanding.enabled = false;
		soldier.terrainGround = new GameObject("Ground").transform;
		soldier.distanceFromGround = 1;

		Host.Step();
		Assert.True(soldier.beforeLanding.enabled);
		go.transform.position = new Vector3(0, 1.1f, 0);
		Host.Step();
		Assert.True(soldier.beforeLanding.enabled);
		go.transform.position = new Vector3(0, 0.9f, 0);
		Host.Step();
		Assert.False(soldier.beforeLanding.enabled);
	}

	[Fact]
	public void Job14_SoundssPlaysItsClips20sApartThroughANewSourceAndItsOwn()
	{
		GameObject go = new GameObject("Zombies");
		AudioSource own = go.AddComponent<AudioSource>();
		soundss sounds = go.AddComponent<soundss>();
		sounds.zombieAttack1 = new AudioClip { name = "zombieAttack1" };
		sounds.zombieAttack2 = new AudioClip { name = "zombieAttack2" };

		Host.Step();
		Assert.Equal(2, Host.sounds.Count);
		Assert.Equal("One shot audio", Host.sounds[0].Key.name);
		Assert.Same(own, Host.sounds[1].Key);
		Assert.True(Host.sounds.TrueForAll(s => s.Value == sounds.zombieAttack1));
		RunTo(19.9f);
		Assert.Equal(2, Host.sounds.Count);
		RunTo(20.1f);
		Assert.Equal(4, Host.sounds.Count);
		Assert.Equal("One shot audio", Host.sounds[2].Key.name);
		Assert.Same(own, Host.sounds[3].Key);
		Assert.Same(sounds.zombieAttack2, Host.sounds[3].Value);
	}
}
