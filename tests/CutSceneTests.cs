/*
 * Checks the timed cut-scene scripts: jeepwait, HeliAI with HeliAIReturn, SoldierAcitve, soundss,
 * and OpeningSequence with jeepwait1 and heliwait. Each test builds bare GameObjects and hands
 * them to the component's fields. It then advances the scene with Host.Step, Run or RunTo. It
 * reads the result as a string with one digit per object, static flags, destruction, or the pairs
 * in Host.sounds. Most checks come in pairs just before and just after a moment, so together they
 * pin a switch expected at that time.
 */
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
		GameObject[] watched = { first, second, third, player, soldiers, enemy };
		// The first step sets the starting state: only the first camera and the enemy are expected
		// active.
		Host.Step();
		Assert.Equal("100001", Active(watched));
		// The checks at 6.9 s and 7.1 s bracket the hand-over from the first camera to the second,
		// expected at 7 s.
		RunTo(6.9f);
		Assert.Equal("100001", Active(watched));
		RunTo(7.1f);
		Assert.Equal("010001", Active(watched));
		RunTo(11.4f);
		Assert.Equal("011001", Active(watched));
		RunTo(12.4f);
		Assert.Equal("010101", Active(watched));
		RunTo(13.4f);
		// By 13.4 s the cameras are all off and the player and soldiers are on, while the first
		// enemy, like the other two checked below, is off.
		Assert.Equal("000110", Active(watched));
		Assert.False(cut.enemy2.activeSelf || cut.enemy3.activeSelf);
		RunTo(16.2f);
		// The implicit bool conversion turns false once the jeep is destroyed, so these two checks
		// bracket its removal between 16.2 s and 16.4 s.
		Assert.True(jeep);
		RunTo(16.4f);
		Assert.False(jeep);
	}

	[Fact]
	public void Job11_HeliFliesBelowItsTarget_DepartsAt10s_EnemiesJumpOutAt11s()
	{
		HeliAI heli = new GameObject("Heli").AddComponent<HeliAI>();
		// Toward lower coordinates, where a per-axis cap would take the longer step.
		Vector3 start = heli.transform.position = new Vector3(50, 30, 0);
		heli.target = new GameObject("Target").transform;
		heli.target.position = new Vector3(0, 20, 0);
		heli.verticalDistance = 5;
		heli.maxMovementSpeed = 10;
		// These flags are static, so they keep their values from earlier tests and must be cleared
		// before the first step.
		HeliAIReturn.heliDepart = HeliAI.heliEnemiesJumpOut = false;

		Host.Step();
		Assert.True(HeliAI.heliArrival);
		Run(1);
		// After one second at speed 10 the heli must be about 10 units from its start. Capping
		// each axis at 10 would move it by (-10, -10, 0), a distance of about 14.1, which falls
		// outside the range.
		Assert.InRange(Vector3.Distance(heli.transform.position, start), 9.5f, 10.5f);
		RunTo(9.9f);
		Assert.True(HeliAI.heliArrival);
		Assert.False(HeliAIReturn.heliDepart);
		RunTo(10.1f);
		Assert.False(HeliAI.heliArrival);
		Assert.True(HeliAIReturn.heliDepart);
		Assert.False(HeliAI.heliEnemiesJumpOut);
		RunTo(11.1f);
		Assert.True(HeliAI.heliEnemiesJumpOut);
		// It hovers verticalDistance below the target: 20 - 5 gives (0, 15, 0). That point is
		// about 52 units from the start, which is reached in some 5.2 s at speed 10.
		Assert.InRange(Vector3.Distance(heli.transform.position, new Vector3(0, 15, 0)), 0, 0.5f);
	}

	[Fact]
	public void Job12_StairSoldierAIGoesOffWithinDistanceFromGround()
	{
		GameObject go = new GameObject("Soldier");
		go.transform.position = new Vector3(0, 5, 0);
		SoldierAcitve soldier = go.AddComponent<SoldierAcitve>();
		soldier.beforeLanding = go.AddComponent<StairSoldierAI>();
		// Starting disabled shows that the first step is what turns the script on while the
		// soldier is high above the ground.
		soldier.beforeLanding.enabled = false;
		soldier.terrainGround = new GameObject("Ground").transform;
		soldier.distanceFromGround = 1;

		Host.Step();
		Assert.True(soldier.beforeLanding.enabled);
		// The ground object sits at the origin, so heights of 1.1 and 0.9 bracket
		// distanceFromGround 1: the script stays on above it and goes off below it.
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
		// The first step plays zombieAttack1 twice. One pair goes through a temporary source named
		// "One shot audio", and the other goes through the object's own AudioSource.
		Assert.Equal(2, Host.sounds.Count);
		Assert.Equal("One shot audio", Host.sounds[0].Key.name);
		Assert.Same(own, Host.sounds[1].Key);
		Assert.True(Host.sounds.TrueForAll(s => s.Value == sounds.zombieAttack1));
		RunTo(19.9f);
		Assert.Equal(2, Host.sounds.Count);
		RunTo(20.1f);
		// The next two plays come 20 s later, and the one on the own source is zombieAttack2.
		Assert.Equal(4, Host.sounds.Count);
		Assert.Equal("One shot audio", Host.sounds[2].Key.name);
		Assert.Same(own, Host.sounds[3].Key);
		Assert.Same(sounds.zombieAttack2, Host.sounds[3].Value);
	}

	[Fact]
	public void Job10_OpeningSequenceAndJeepwait1HandOverAt12_3s_HeliwaitAt19s()
	{
		OpeningSequence opening = new GameObject("OpeningSequence").AddComponent<OpeningSequence>();
		opening.soliers = new GameObject("Soldiers");
		opening.enemies = new GameObject("Enemies");
		opening.FirstCamera = new GameObject("FirstCamera");
		opening.SecondCamera = new GameObject("SecondCamera");
		opening.playermobile = new GameObject("Player");
		jeepwait1 jeep = new GameObject("jeepwait1").AddComponent<jeepwait1>();
		jeep.jeep = new GameObject("Jeep");
		jeep.FirstCamera = new GameObject("FirstCamera");
		jeep.SecondCamera = new GameObject("SecondCamera");
		jeep.ThirdCamera = new GameObject("ThirdCamera");
		jeep.playermobile = new GameObject("Player");
		heliwait heli = new GameObject("heliwait").AddComponent<heliwait>();
		heli.enemystatic = new GameObject("Enemy");
		heli.enemystatic2 = new GameObject("Enemy2");
		heli.heli = new GameObject("Heli");
		heli.cam1 = new GameObject("Camera1");
		heli.cam2 = new GameObject("Camera2");
		heli.playermobile = new GameObject("Player");

		// The players of OpeningSequence, jeepwait1 and heliwait, then OpeningSequence's cameras and enemies.
		GameObject[] watched = { opening.playermobile, jeep.playermobile, heli.playermobile, opening.FirstCamera, opening.SecondCamera, opening.enemies };
		Host.Step();
		Assert.Equal("000" + "100", Active(watched));
		RunTo(6.4f);
		Assert.Equal("000" + "010", Active(watched));
		RunTo(12.2f);
		Assert.Equal("000" + "010", Active(watched));
		RunTo(12.4f);
		// At 12.3 s OpeningSequence gives way: its cameras go off, its enemies come on, and the
		// players of both OpeningSequence and jeepwait1 are shown.
		Assert.Equal("110" + "001", Active(watched));
		Assert.False(opening.soliers.activeSelf);
		RunTo(15.1f);
		Assert.Equal("111", Active(heli.enemystatic, heli.enemystatic2, heli.cam1));
		RunTo(16.4f);
		Assert.False(jeep.jeep);
		RunTo(19.1f);
		// By 19.1 s heliwait shows its player and has turned off the heli, its enemy and its
		// second camera.
		Assert.Equal("1" + "000", Active(heli.playermobile, heli.heli, heli.enemystatic, heli.cam2));
	}
}
