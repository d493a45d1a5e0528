/*
 * Checks the level-end panels PlayerFire1 and PlayerFire6. A panel is drawn once its
 * zombieCollection has no enemies left, and each button is pressed with Click at fractions of the
 * screen. A button saves the level's cleared flag to player prefs, resets status4.counter and
 * loads a level. Host.scenes holds the builders that Application.LoadLevel runs.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	[Fact]
	public void Job9_PanelShowsOnceTheEnemiesAreGone_AndNextSavesAndLoadsLevel3()
	{
		GameObject collection = new GameObject("zombieCollection");
		GameObject enemy = new GameObject("enemy");
		enemy.AddComponent<CapsuleCollider>();
		enemy.transform.parent = collection.transform;
		PlayerFire1 panel = new GameObject("panel").AddComponent<PlayerFire1>();
		panel.zombieCollection = collection;
		panel.levelClear = new Texture();
		panel.gameCleardSkin = Scenes.Skin();
		Host.scenes[3] = () => new GameObject("level 3");
		// A nonzero counter lets the test see the button reset it to 0.
		status4.counter = 4;

		Host.Step();
		Assert.False(Drawn(panel.levelClear));
		UnityEngine.Object.Destroy(enemy);
		// Destroy takes effect at the end of a frame, so the panel sees an empty collection only
		// on the step after that one.
		Host.Step();
		Assert.False(enemy);
		Host.Step();
		Assert.True(Drawn(panel.levelClear));

		Click(0.48f, 0.65f);
		Assert.Contains("level1cleared\ttrue", File.ReadAllLines(Host.prefsPath));
		Assert.Contains("Adunion4Unity.showInterstitial 2", Host.log);
		Assert.Equal(0, status4.counter);
		Assert.Equal(3, Application.loadedLevel);
		Assert.False(panel);
		Assert.NotNull(GameObject.Find("level 3"));
	}

	[Fact]
	public void Job9_RestartReloadsTheLevel_PlayerFire6SavesAndItsButtonsLoadLevels1SameAnd0()
	{
		Host.scenes[2] = () =>
		{
			PlayerFire1 panel = new GameObject("PlayerFire1").AddComponent<PlayerFire1>();
			panel.zombieCollection = new GameObject("zombieCollection");
			panel.gameCleardSkin = Scenes.Skin();
		};
		Application.LoadLevel(2);
		Host.Step();
		GameObject first = GameObject.Find("PlayerFire1");
		status4.counter = 2;
		Click(0.48f, 0.3f);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(0, status4.counter);
		Assert.False(first);
		Assert.NotNull(GameObject.Find("PlayerFire1"));

		Host.scenes[5] = () =>
		{
			PlayerFire6 panel = new GameObject("PlayerFire6").AddComponent<PlayerFire6>();
			panel.zombieCollection = new GameObject("zombieCollection");
			panel.gameCleardSkin = Scenes.Skin();
		};
		// Each pair is the click's horizontal position in hundredths of the screen and the level
		// the button must load.
		foreach (int[] button in new[] { new[] { 30, 1 }, new[] { 48, 5 }, new[] { 66, 0 } })
		{
			Application.LoadLevel(5);
			// Muting first shows that the buttons for levels 1 and 5 restore the volume to 1,
			// while the button for level 0 leaves it at 0.
			AudioListener.volume = 0;
			Host.Step();
			Host.Step();
			Assert.True(PlayerFire6.goToNext);
			Assert.Equal("true", PlayerPrefs.GetString("level5cleared"));
			Click(button[0] / 100f, 0.55f);
			Assert.Equal(button[1], Application.loadedLevel);
			Assert.Equal(button[1] == 0 ? 0 : 1, AudioListener.volume);
		}
	}
}
