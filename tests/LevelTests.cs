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
		status4.counter = 4;

		Host.Step();
		Assert.False(Drawn(panel.levelClear));
		UnityEngine.Object.Destroy(enemy);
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
}
