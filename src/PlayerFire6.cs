/*
 * Final-level clear screen. Start clears two shared static flags. Each OnGUI call applies
 * gameCleardSkin and, once zombieCollection has no CapsuleCollider, raises goToNext, draws
 * levelClear and shows three buttons: scene 1 or the current scene (both restore full volume), or
 * scene 0. level5cleared is saved on every cleared pass.
 */
using UnityEngine;
public class PlayerFire6 : MonoBehaviour
{
	public GameObject zombieCollection;
	public Texture levelClear;
	public Texture restart;
	public Texture menu;
	public Texture next;
	public Texture LevelBreak;
	public int zombieCollectionActive = 0;
	public static bool isLevel2 = false;
	public static bool goToNext;
	public static bool isLevel2Cleared=false;
	public GUISkin gameCleardSkin;

	private float SW = Screen.width;
	private float SH = Screen.height;
		
	void Start()
	{
		goToNext = false;
		isLevel2 = false;
	}

	void Update ()
	{
	}

	/// <summary>
	/// isLevel2 is set true at the end of every call, cleared or not, so it stays false only until
	/// the first GUI pass after Start.
	/// </summary>
	void OnGUI ()
	{
		GUI.skin = gameCleardSkin;
		if (zombieCollection.GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0)
		{
			
			print("Equal Zero");
			goToNext = true;
			GUI.DrawTexture (new Rect (SW * 0.38f, SH * 0.25f, SW * 0.3f, SH * 0.1f), levelClear);
			if (GUI.Button (new Rect (SW * 0.25f , SH * 0.5f, SH * 0.18f, SH * 0.14f), string.Empty, gameCleardSkin.customStyles [2])) {
				AudioListener.volume = 1;
				Application.LoadLevel (1);

			}
			if (GUI.Button (new Rect (SW * 0.44f, SH * 0.5f, SH * 0.18f, SH * 0.14f), string.Empty, gameCleardSkin.customStyles [1])) {
				AudioListener.volume = 1;
				Application.LoadLevel (Application.loadedLevel);
			}

			if (GUI.Button (new Rect (SW * 0.62f , SH * 0.5f, SH * 0.18f, SH * 0.14f), string.Empty, gameCleardSkin.customStyles [0])) {
				Application.LoadLevel (0);
			}
			PlayerPrefs.SetString("level5cleared","true");
			PlayerPrefs.Save();
			print("level 1 comleted");
			zombieCollectionActive++;
		}
		isLevel2 = true;
	}
}
