/*
 * Checks the first-person player as the phone would drive it. Touches and slides cover moving,
 * turning and aiming; tilt and attitude cover the two sensor modes; the tests also cover firing,
 * reloading, weapon switching, damage and pickups. The constructor builds a terrain and one
 * player, then clears the static death flag, because a static value would outlive a test. `Slide`
 * and the inherited `Touch` feed one touch per frame, so every result here comes out of frame
 * stepping.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : SceneTest
{
	readonly BRILALINFps player;
	readonly Transform body;

	public PlayerTests()
	{
		new GameObject("Terrain").AddComponent<Terrain>();
		player = Scenes.Player();
		body = player.transform;
		// Static, so it must be cleared before the fire test can check that it became true.
		BRILALINFps.isdie4 = false;
		Host.Step();
	}

	/// <summary>A slide: down at from, then moved by step every frame for that many frames.</summary>
	static void Slide(Vector2 from, Vector2 step, int frames)
	{
		Host.touches = new[] { new Touch { position = from, phase = TouchPhase.Began } };
		Host.Step();
		for (int i = 0; i < frames; i++)
		{
			from += step;
			Host.touches = new[] { new Touch { position = from, deltaPosition = step, phase = TouchPhase.Moved } };
			Host.Step();
		}
		// The slide ends by removing the touch, with no `Ended` phase.
		Host.touches = new Touch[0];
	}

	[Fact]
	public void Job3_PadMovesThePlayerOnTheGround_AndASlideTurnsIt()
	{
		// Holding the pad dragged 100 pixels up for one second moves the player about 8 to 11
		// units forward. The player stays at x 0 and about 1 unit high.
		Touch(new Vector2(100, 100), new Vector2(100, 200), 1);
		Assert.InRange(body.position.z, 8f, 11f);
		Assert.InRange(body.position.x, -0.01f, 0.01f);
		Assert.InRange(body.position.y, 0.99f, 1.01f);

		// Ten frames of (20, 8) give 200 pixels right and 80 up. That turns the body 30 to 45
		// degrees and pitches the camera to 300 to 355, which is −60 to −5 once the wrap is
		// undone.
		Slide(new Vector2(500, 250), new Vector2(20, 8), 10);
		Run(1);
		Assert.InRange(body.eulerAngles.y, 30f, 45f);
		Assert.InRange(player.PlayerCam.localRotation.eulerAngles.x, 300f, 355f);
	}

	[Fact]
	public void Job3_TiltTurnsInAccelerometerMode_GyroscopeModeFollowsTheAttitude()
	{
		// Both extra players read the same simulated sensors, so each mode is checked against the
		// same input.
		BRILALINFps tilted = Scenes.Player();
		tilted.RotateControl = BRILALINFps.RotateC.Accelerometer;
		BRILALINFps gyro = Scenes.Player();
		gyro.RotateControl = BRILALINFps.RotateC.gyroscope;
		// Tilted to the right, and the phone held upright.
		Host.acceleration = new Vector3(-0.5f, -0.2f, 0);
		Host.attitude = Quaternion.AngleAxis(90, Vector3.right);
		Run(2);
		Assert.InRange(tilted.transform.eulerAngles.y, 20f, 30f);
		Assert.True(Input.gyro.enabled);
		Assert.Equal(90, gyro.transform.eulerAngles.y, 1);
		Assert.Equal(0, gyro.PlayerCam.localRotation.eulerAngles.x, 1);

		// Turned 30 degrees to the left about the vertical.
		Host.attitude = Quaternion.AngleAxis(30, Vector3.forward) * Host.attitude;
		Run(2);
		Assert.Equal(60, gyro.transform.eulerAngles.y, 1);
	}

	[Fact]
	public void Job3_GyroscopeModeFallsBackToClassicWithoutAGyroscope()
	{
		// Without a gyroscope, the mode is set back to `Classic`, and the same slide turns the
		// player as far as in the pad test.
		Host.supportsGyroscope = false;
		BRILALINFps fallback = Scenes.Player();
		fallback.RotateControl = BRILALINFps.RotateC.gyroscope;
		Slide(new Vector2(500, 250), new Vector2(20, 0), 10);
		Run(1);
		Assert.Equal(BRILALINFps.RotateC.Classic, fallback.RotateControl);
		Assert.InRange(fallback.transform.eulerAngles.y, 30f, 45f);
	}

	[Fact]
	public void Job4_FireHitsTheTaggedEnemyUnderTheCrosshair()
	{
		GameObject enemy = new GameObject("Soldier");
		enemy.tag = "enemy4";
		// The enemy stands 10 units ahead at about camera height, so the centred crosshair ray
		// meets its collider.
		enemy.transform.position = new Vector3(0, 1.6f, 10);
		enemy.AddComponent<CapsuleCollider>();
		HitCounter hits = enemy.AddComponent<HitCounter>();
		Run(0.2f);

		Host.touches = new[] { new Touch { position = new Vector2(700, 80), phase = TouchPhase.Began } };
		Host.Step();
		Host.touches[0].phase = TouchPhase.Stationary;
		// The fire touch is held until four hits land, with a cap of 100 frames. The magazine then
		// drops from 30 to 26.
		for (int frames = 0; hits.powers.Count < 4 && frames < 100; frames++) Host.Step();
		Host.touches[0].phase = TouchPhase.Ended;
		Host.Step();
		Host.touches = new Touch[0];

		Assert.True(BRILALINFps.isdie4);
		Assert.Equal(new[] { 2, 2, 2, 2 }, hits.powers.ToArray());
		Assert.Equal(26, player.WeaponList[0].bulletinMagasine);
		Assert.NotNull(GameObject.Find("Sparkle(Clone)"));
		Assert.NotNull(GameObject.Find("blood(Clone)"));
		Assert.Equal("shot", Host.sounds[0].Value.name);
		Assert.Equal("crosshair9", player.BRILALINControl.GUIObject.CrossHairGui.name);
	}

	[Fact]
	public void Job5_AnEmptyClipReloadsAfterTwoSeconds_AndASwipeSwitchesWeapon()
	{
		BRILALINFps.WeaponClass rifle = player.WeaponList[0];
		Host.touches = new[] { new Touch { position = new Vector2(700, 80), phase = TouchPhase.Began } };
		Host.Step();
		Host.touches[0].phase = TouchPhase.Stationary;
		// Firing stops once the magazine is empty, capped at 500 frames. After 1.9 s it is still
		// empty; by 2.1 s it holds 30, and the reserve falls from 90 to 60.
		for (int frames = 0; rifle.bulletinMagasine > 0 && frames < 500; frames++) Host.Step();
		Host.touches[0].phase = TouchPhase.Ended;
		Host.Step();
		Host.touches = new Touch[0];
		Run(1.9f);
		Assert.Equal(0, rifle.bulletinMagasine);
		Run(0.2f);
		Assert.Equal(30, rifle.bulletinMagasine);
		Assert.Equal(60, rifle.bulletleft);

		// A 300-pixel swipe left switches weapon. The first weapon stays drawn for a while: after
		// 1.5 s the second one shows and the first arm is hidden.
		Touch(new Vector2(700, 420), new Vector2(400, 420), 0);
		Assert.True(player.BRILALINControl.HideCrossHair);
		Assert.Equal("knife0", player.BRILALINControl.GUIObject.WeaponGUI.name);
		Assert.True(player.Weapon1R.enabled);
		Run(1.5f);
		Assert.False(player.Weapon1R.enabled);
		Assert.True(player.Weapon2R.enabled);
		Assert.False(player.Arm1R.enabled);
	}

	[Fact]
	public void Job5_AShortWeaponTouchReloads_AimingNarrowsTheViewAndHalvesTurning()
	{
		BRILALINFps.WeaponClass rifle = player.WeaponList[0];
		// Without a muzzle renderer the rifle still fires once per fireRate.
		rifle.Muzzle = null;
		// A 0.1 s touch fires exactly once (29 left). The touch at (700, 420) then reloads a
		// single round, so the reserve goes from 90 to 89.
		Touch(new Vector2(700, 80), new Vector2(700, 80), 0.1f);
		Assert.Equal(29, rifle.bulletinMagasine);
		Touch(new Vector2(700, 420), new Vector2(700, 420), 0);
		Run(2.1f);
		Assert.Equal(30, rifle.bulletinMagasine);
		Assert.Equal(89, rifle.bulletleft);

		Touch(new Vector2(600, 60), new Vector2(600, 60), 0);
		Run(1);
		Assert.InRange(player.PlayerCam.camera.fieldOfView, 34f, 34.5f);
		Assert.True(player.BRILALINControl.HideCrossHair);
		// When aiming, the same slide turns only 18 to 19 degrees, about half the 30 to 45 seen
		// without aiming.
		Slide(new Vector2(500, 250), new Vector2(20, 0), 10);
		Run(2);
		Assert.InRange(body.eulerAngles.y, 18f, 19f);
	}

	[Fact]
	public void Job6_HitsWaitTimeBeforeHitAgain_AndAHealthPickupIsTaken()
	{
		Texture[] life = player.BRILALINControl.LifeCounterGUI;
		// The second hit comes one frame later, inside the wait time, so only the first one lowers
		// the life texture.
		player.SendMessage("Hit", 5);
		Host.Step();
		player.SendMessage("Hit", 5);
		Host.Step();
		Assert.Equal(life[14], player.BRILALINControl.GUIObject.LifeGUI);

		GameObject pickup = new GameObject("HealthUp");
		pickup.tag = "HealthUp";
		pickup.transform.position = new Vector3(0, 1, 3);
		pickup.AddComponent<CapsuleCollider>().isTrigger = true;
		// Walking forward 0.3 s reaches the pickup 3 units ahead. The pickup is destroyed and the
		// life texture rises.
		Touch(new Vector2(100, 100), new Vector2(100, 200), 0.3f);
		Assert.False(pickup);
		Assert.Equal(life[19], player.BRILALINControl.GUIObject.LifeGUI);

		// A hit stronger than the health left stops at the lowest life texture.
		Run(2);
		player.SendMessage("Hit", 50);
		Assert.Equal(life[0], player.BRILALINControl.GUIObject.LifeGUI);
	}

	[Fact]
	public void Job6_ABulletPickupAddsAClipOnlyBelowTheMaximum()
	{
		BRILALINFps.WeaponClass rifle = player.WeaponList[0];
		GameObject pickup = new GameObject("BulletUp");
		pickup.tag = "BulletUp";
		pickup.transform.position = new Vector3(0, 1, 2);
		pickup.AddComponent<CapsuleCollider>().isTrigger = true;
		// With the reserve already at its maximum of 90, touching the pickup adds nothing and the
		// pickup stays in the scene.
		Touch(new Vector2(100, 100), new Vector2(100, 200), 0.1f);
		Assert.Equal(90, rifle.bulletleft);

		// Four seconds of firing and two of reloading empty one clip, leaving 60. The pickup is
		// then placed 2 units ahead of the player, who has moved.
		Touch(new Vector2(700, 80), new Vector2(700, 80), 4);
		Run(2);
		Assert.Equal(60, rifle.bulletleft);
		pickup.transform.position = body.position + new Vector3(0, 0, 2);
		Touch(new Vector2(100, 100), new Vector2(100, 200), 0.1f);
		Assert.Equal(90, rifle.bulletleft);
		Assert.Equal("clips3", player.BRILALINControl.GUIObject.WeaponGUI.name);
		Assert.False(pickup);
	}
}

/// <summary>Records the power of each Hit that a shot sends.</summary>
public class HitCounter : MonoBehaviour
{
	/// <summary>
	/// The shot delivers `Hit` by message name, so this private method receives the power of each
	/// hit.
	/// </summary>
	public System.Collections.Generic.List<int> powers = new System.Collections.Generic.List<int>();

	void Hit(int power) { powers.Add(power); }
}
