/*
 * Drives the main menu, the second menu and the ad test screen through simulated clicks. Each test
 * then checks the calls recorded in `Host.log`, the textures drawn, the sounds played and the
 * level loaded. `MenuScene` builds the main menu and steps one frame, so the tests can click at
 * once. Click positions are fractions of the screen size, not pixels.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	static Menu MenuScene()
	{
		// This flag is static, so a value left by an earlier test in the same process would carry
		// over.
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
		// The zone is read from the scene's own `newadd` object, so the check holds whatever zone
		// the scene sets.
		Assert.Contains("Adunion4Unity.showInterstitial " + ((newadd)Object.FindObjectOfType(typeof(newadd))).zoneId, Host.log);

		// Escape opens the quit dialog; the click at (0.68, 0.65) is the "No" answer, which hides
		// the dialog without quitting.
		Host.keysDown.Add(KeyCode.Escape);
		Host.Step();
		Assert.True(Drawn(menu.texQuit));
		Click(0.68f, 0.65f);
		Host.Step();
		Assert.False(Drawn(menu.texQuit));
		Assert.DoesNotContain("Application.Quit", Host.log);

		// The activity indicator and the click sound come on the click frame; the level loads one
		// step later. Unity's bool conversion then makes the destroyed menu false.
		Click(0.15f, 0.25f);
		Assert.Contains("Handheld.StartActivityIndicator", Host.log);
		Assert.Equal("click", Host.sounds[0].Value.name);
		Host.Step();
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(menu);
	}

	[Fact]
	public void Job1_MusicStoredOffTurnsTheMenuAudioOff()
	{
		// Each test has its own PlayerPrefs file, so this stored value reaches only this test's
		// menu.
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
		// The log must hold exactly these two calls, in this order, after one frame. This is why
		// the support link is looked up at index 2.
		Assert.Equal(new[] { "Adunion4Unity.showBannerAd TopLeft", "Adunion4Unity.showInterstitial 2" }, Host.log.ToArray());
		Click(0.2f, 0.6f);
		Assert.StartsWith("Application.OpenURL https://play.google.com/store/apps/developer?id=", Host.log[2]);
		Click(0.2f, 0.3f);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void Job1_CloseClearsItsFlag_SupportOpensTheStoreOffTheWindowsEditor_YesQuits()
	{
		Menu menu = MenuScene();
		Click(0.75f, 0.24f);
		Assert.False(menu.closeDialog);

		// The same support click logs no `OpenURL` on the Windows editor, and does log one once
		// the platform is Android.
		Host.platform = RuntimePlatform.WindowsEditor;
		Click(0.15f, 0.5f);
		Assert.DoesNotContain(Host.log, line => line.StartsWith("Application.OpenURL"));
		Host.platform = RuntimePlatform.Android;
		Click(0.15f, 0.5f);
		Assert.Contains(Host.log, line => line.StartsWith("Application.OpenURL https://play.google.com/store/apps/dev?id="));

		Host.keysDown.Add(KeyCode.Escape);
		Host.Step();
		// "Yes" sits at (0.3, 0.65), opposite the "No" at (0.68, 0.65).
		Click(0.3f, 0.65f);
		Assert.Contains("Application.Quit", Host.log);
	}

	[Fact]
	public void Job15_AddsttestButtonsCallTheAdSdk_ShareCallsTheAndroidPlugins()
	{
		new GameObject("addsttest").AddComponent<addsttest>();
		Host.Step();
		// The five buttons in the row at 0.75 are clicked left to right, so the log order below
		// matches the click order.
		foreach (float x in new[] { 0.29f, 0.45f, 0.6f, 0.7f, 0.85f }) Click(x, 0.75f);
		Assert.Equal(new[] { "Adunion4Unity.showInterstitial 1", "Adunion4Unity.showInterstitial 2", "Adunion4Unity.setHandleName 3",
			"Adunion4Unity.setHandleName 1", "Adunion4Unity.setHandleName -1" }, Host.log.ToArray());

		// After clearing, the indices below count only the `Share` calls. Each assertion therefore
		// depends on how many lines every earlier call logs.
		Host.log.Clear();
		Share.InitializeAdmob();
		Share.DisplayAdmob();
		Share.HideAllAds();
		Share.share();
		Share.leadBoltWall();
		Assert.EndsWith(".instance().initializeAdMob(YOUR_ADMOB_ID)", Host.log[2]);
		Assert.EndsWith(".instance().showAdMob()", Host.log[3]);
		Assert.EndsWith(".instance().hideAdMob()", Host.log[4]);
		Assert.EndsWith(".instance().hideInMobi()", Host.log[5]);
		Assert.EndsWith(".instance().ShareOnClick()", Host.log[8]);
		Assert.Equal("new com.unity.wrapper.LeadBoltUnity(com.unity3d.player.UnityPlayer.currentActivity)", Host.log[11]);
		Assert.Equal("com.unity.wrapper.LeadBoltUnity.loadAd(YOUR_LEADBOLT_WALL_ID)", Host.log[12]);
	}
}
