using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	static Menu MenuScene()
	{
		Menu.isQuit = false;
		Scenes.Menu();
		Host.Step();
		return (Menu)Object.FindObjectOfType(typeof(Menu));
	}

	[Fact]
	public void Job1_MoreShowsTheAd_EscapeAndNoLeaveTheMenu_PlayLoadsLevel1()
	{
		Menu menu = MenuScene();
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Click(0.93f, 0.18f);
		Assert.Contains("Adunion4Unity.showInterstitial " + ((newadd)Object.FindObjectOfType(typeof(newadd))).zoneId, Host.log);

		Host.keysDown.Add(KeyCode.Escape);
		Host.Step();
		Assert.True(Drawn(menu.texQuit));
		Click(0.68f, 0.65f);
		Host.Step();
		Assert.False(Drawn(menu.texQuit));
		Assert.DoesNotContain("Application.Quit", Host.log);

		Click(0.15f, 0.25f);
		Assert.Contains("Handheld.StartActivityIndicator", Host.log);
		Assert.Equal("click", Host.sounds[0].Value.name);
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(menu);
	}

	[Fact]
	public void Job1_MusicStoredOffTurnsTheMenuAudioOff()
	{
		PlayerPrefs.SetString("MusicOn", "False");
		Menu menu = MenuScene();
		Assert.False(menu.audio.enabled);
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
	}

	[Fact]
	public void Job15_ShowAdRequestsTheZonesInterstitial()
	{
		new GameObject("unityad").AddComponent<newadd>().zoneId = "zone7";
		Host.Step();
		Click(0.3f, 0.3f);
		Assert.Contains("Adunion4Unity.showInterstitial zone7", Host.log);
	}

	[Fact]
	public void Job2_SecondMenuShowsItsAds_PlayLoadsLevel1_SupportOpensTheDeveloperPage()
	{
		new GameObject("Menu2").AddComponent<menu2>().skins = Scenes.Skin();
		Host.Step();
		Assert.Equal(new[] { "Adunion4Unity.showBannerAd TopLeft", "Adunion4Unity.showInterstitial 2" }, Host.log.ToArray());
		Click(0.2f, 0.6f);
		Assert.StartsWith("Application.OpenURL https://play.google.com/store/apps/developer?id=", Host.log[2]);
		Click(0.2f, 0.3f);
		Assert.Equal(1, Application.loadedLevel);
	}
}
