using UnityEngine;

/// <summary>
/// The two scenes that the start registers, built in code with the game's own components; textures and
/// clips are blank named placeholders. Build index 0 is the main menu, 1 a level.
/// </summary>
public static class Scenes
{
	public static void Menu()
	{
		GameObject go = new GameObject("Menu");
		go.AddComponent<Rigidbody>();
		go.AddComponent<AudioSource>();
		Menu menu = go.AddComponent<Menu>();
		menu.title = new Texture { name = "title" };
		menu.backgroundTexture = new Texture { name = "background" };
		menu.texQuit = new Texture { name = "quit" };
		menu.buttonClick = new AudioClip { name = "click" };
		menu.mySkin = Skin();
		new GameObject("unityad").AddComponent<newadd>().zoneId = "menu";
	}

	/// <summary>A cut-scene, then two soldiers to clear, one behind the other in front of the player.</summary>
	public static void Level()
	{
		new GameObject("Terrain").AddComponent<Terrain>();
		BRILALINFps player = Player();
		GameObject zombieCollection = new GameObject("zombieCollection");
		Soldier<status4>("enemy4", 10).transform.parent = zombieCollection.transform;
		Soldier<status5>("enemy5", 14).transform.parent = zombieCollection.transform;
		PlayerFire1 panel = new GameObject("LevelCleared").AddComponent<PlayerFire1>();
		panel.zombieCollection = zombieCollection;
		panel.levelClear = new Texture { name = "levelClear" };
		panel.gameCleardSkin = Skin();
		OpeningSequence opening = new GameObject("OpeningSequence").AddComponent<OpeningSequence>();
		opening.playermobile = player.gameObject;
		opening.soliers = new GameObject("Soldiers");
		opening.enemies = new GameObject("Enemies");
		opening.FirstCamera = new GameObject("FirstCamera");
		opening.SecondCamera = new GameObject("SecondCamera");
	}

	/// <summary>The player at the origin facing +z: camera, arms, a rifle and a knife, HUD textures.</summary>
	public static BRILALINFps Player()
	{
		GameObject go = new GameObject("Player");
		go.transform.position = new Vector3(0, 1, 0);
		go.AddComponent<AudioSource>();
		BRILALINFps fps = go.AddComponent<BRILALINFps>();
		fps.PlayerCam = Child("Camera", go.transform, new Vector3(0, 0.6f, 0)).transform;
		fps.PlayerCam.gameObject.AddComponent<Camera>();
		fps.AxeArms = Child("Arms", fps.PlayerCam, Vector3.zero).transform;
		fps.Weapon1R = Child("Rifle", fps.AxeArms, Vector3.zero).AddComponent<Renderer>();
		fps.Weapon2R = Child("Knife", fps.AxeArms, Vector3.zero).AddComponent<Renderer>();
		fps.Arm1R = Child("Arm1", fps.AxeArms, Vector3.zero).AddComponent<Renderer>();
		fps.Arm2R = Child("Arm2", fps.AxeArms, Vector3.zero).AddComponent<Renderer>();
		fps.Weapon2R.enabled = false;
		fps.Sparkle = new GameObject("Sparkle");
		fps.blood = new GameObject("blood");
		BRILALINFps.WeaponClass rifle = new BRILALINFps.WeaponClass { firearms = true, fireRate = 0.1f, bulletperClip = 30, WeaponPower = 2 };
		rifle.Muzzle = Child("Muzzle", fps.Weapon1R.transform, Vector3.zero).AddComponent<Renderer>();
		rifle.shootSound = new AudioClip { name = "shot" };
		rifle.WeaponBulletGUI = Textures("clips", 4);
		BRILALINFps.WeaponClass knife = new BRILALINFps.WeaponClass { WeaponBulletGUI = Textures("knife", 1) };
		fps.WeaponList = new[] { rifle, knife };
		fps.BRILALINControl.LifeCounterGUI = Textures("life", 20);
		fps.BRILALINControl.CrossHairGUI = Textures("crosshair", 11);
		return fps;
	}

	/// <summary>A soldier standing on the ground that far ahead, with its death handler and behaviours.</summary>
	public static GameObject Soldier<TStatus>(string tag, float distance) where TStatus : Component
	{
		GameObject go = new GameObject("Soldier " + tag);
		go.tag = tag;
		go.transform.position = new Vector3(0, 0, distance);
		go.AddComponent<CapsuleCollider>().center = new Vector3(0, 1, 0);
		go.AddComponent<Animation>();
		go.AddComponent<AudioSource>();
		// status4 ... status44 hold the same fields: the behaviours they disable and the sound they play.
		dynamic status = go.AddComponent<TStatus>();
		status.patrolBehaviour = go.AddComponent<PatrolBehavior>();
		status.marine = go.AddComponent<MarineTroopHitDownToRun>();
		status.activHit = go.AddComponent<ActivationCodeHitDown>();
		status.zombieAttack1 = new AudioClip { name = "soldierDies" };
		return go;
	}

	public static GUISkin Skin()
	{
		return new GUISkin { customStyles = new[] { new GUIStyle(), new GUIStyle(), new GUIStyle(), new GUIStyle(), new GUIStyle() } };
	}

	static GameObject Child(string name, Transform parent, Vector3 localPosition)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent;
		child.transform.localPosition = localPosition;
		return child;
	}

	static Texture[] Textures(string name, int count)
	{
		Texture[] textures = new Texture[count];
		for (int i = 0; i < count; i++) textures[i] = new Texture { name = name + i };
		return textures;
	}
}
