/*
 * Covers the world movers. The tank is driven by the joystick or the vertical axis and kept on a
 * sloped terrain. The tests also cover the step-limited turn toward a target, a continuous
 * rotator, a vehicle that drives and then turns, and a player snapped to a set height. Time-based
 * checks use `Run` and `RunTo`, so results depend on frames stepped up to a game time.
 */
using UnityEngine;
using Xunit;

public class WorldTests : SceneTest
{
	[Fact]
	public void Job13_TankFollowsTheJoystickOnThePhone_AndTheVerticalAxisInTheEditor()
	{
		// Ground rising from 5 at z = 0 to 15 at z = 100.
		Terrain terrain = new GameObject("Terrain").AddComponent<Terrain>();
		terrain.terrainData.heightmapResolution = 2;
		terrain.terrainData.size = new Vector3(100, 50, 100);
		// Rows run along z and columns along x, and each height is scaled by the terrain height of
		// 50. For example, 0.1 × 50 gives 5 at z 0.
		terrain.terrainData.SetHeights(0, 0, new float[,] { { 0.1f, 0.1f }, { 0.3f, 0.3f } });
		TankMover tank = new GameObject("Tank").AddComponent<TankMover>();
		tank.myJoystick = new GameObject("Joystick").AddComponent<MPJoystick>();
		tank.transform.position = new Vector3(50, 0, 10);

		// Up by 30 pixels of the 48 that make a full axis on this screen: 0.625 of full speed.
		Touch(new Vector2(100, 300), new Vector2(100, 330), 1);
		// Moving 12 to 14.5 units in one second at 0.625 of full speed implies a full speed of
		// about 20 units per second.
		Assert.InRange(tank.transform.position.z, 22f, 24.5f);
		// The height follows the ground: at z 23, y is 5 + 2.3 = 7.3.
		Assert.Equal(5 + tank.transform.position.z / 10, tank.transform.position.y, 3);
		float stopped = tank.transform.position.z;
		Run(0.5f);
		// Releasing the joystick stops the tank at once.
		Assert.Equal(stopped, tank.transform.position.z);

		Host.platform = RuntimePlatform.WindowsEditor;
		Host.axes["Vertical"] = -1;
		float z = tank.transform.position.z;
		Run(0.5f);
		// In the editor, an axis value of −1 for 0.5 s moves the tank about 10 units back,
		// matching about 20 units per second.
		Assert.InRange(tank.transform.position.z, z - 10.5f, z - 9.5f);
	}

	[Fact]
	public void Job13_RotateTowardPointTurnsTheObjectTowardTheTarget()
	{
		GameObject target = new GameObject("Target");
		target.transform.position = new Vector3(10, 0, 0);
		GameObject turret = new GameObject("Turret");
		Host.Step();
		RotatetowardsTarget.rotateTowardPoint(target, turret);
		// Each call turns by at most 0.04 radians, about 2.29 degrees. Fifty more calls would pass
		// 90 degrees, so the turn stops at the target's direction of 90.
		Assert.Equal(0.04f * Mathf.Rad2Deg, turret.transform.eulerAngles.y, 3);
		for (int i = 0; i < 50; i++) RotatetowardsTarget.rotateTowardPoint(target, turret);
		Assert.Equal(90, turret.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void Job13_MoversTurnDriveAndSnap()
	{
		ContinuousRotator rotator = new GameObject("Rotator").AddComponent<ContinuousRotator>();
		rotatevehcle vehicle = new GameObject("Vehicle").AddComponent<rotatevehcle>();
		PlayerSetHeight player = new GameObject("Player").AddComponent<PlayerSetHeight>();
		player.transform.position = new Vector3(10, 6.2f, 40);

		Host.Step();
		Assert.Equal("(903.6, 5.9, 40.0)", player.transform.position.ToString());
		RunTo(10);
		// At game time 10 the rotator is at yaw 10. The vehicle is at z −90 and has not turned
		// yet; it turns to 2.2 by 10.1 and holds that angle through 12.
		Assert.Equal(10, rotator.transform.eulerAngles.y, 1);
		Assert.Equal(-90, vehicle.transform.position.z, 0);
		Assert.Equal(0, vehicle.transform.eulerAngles.y);
		RunTo(10.1f);
		Assert.Equal(2.2f, vehicle.transform.eulerAngles.y, 3);
		RunTo(12);
		Assert.Equal(2.2f, vehicle.transform.eulerAngles.y, 3);
	}
}
