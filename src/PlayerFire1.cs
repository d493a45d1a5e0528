/*
 * Shows a level-clear panel once zombieCollection has no CapsuleCollider left in its children,
 * tested on every OnGUI call. Replay reloads the current scene, and next saves the level1cleared
 * flag, loads scene index 3 and requests an interstitial.
 */
using UnityEngine;

public class PlayerFire1 : MonoBehaviour
{
	public GameObject zombieCollection;
	public Texture levelClear;
	public int zombieCollectionActive = 0;
	/// <summary>
	/// Captured once at construction. Button x and y use these, while widths and heights read
	/// Screen anew on each call.
	/// </summary>
	private float SW = Screen.width;
	private float SH = Screen.height;

	public GUISkin gameCleardSkin;


	void onModuleFailedEvent()
	{
		loadDisplayAd();
	}

	void loadDisplayAd()
	{
	}
		
	void Start()
	{


	}

	void Update ()
	{
	}

	void OnGUI ()
	{

		if (zombieCollection.GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0)
		{
			
			print("Equal Zero");
			GUI.DrawTexture (new Rect (Screen.width * 0.2f, Screen.height * 0.1f, Screen.width * 0.6f, Screen.height * 0.74f), levelClear);
			if (GUI.Button (new Rect (SW * 0.42f, SH * 0.25f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, gameCleardSkin.customStyles [1])) {
				Application.LoadLevel (Application.loadedLevel);
				status4.counter=0;
			}


			if (GUI.Button (new Rect (SW * 0.42f, SH * 0.57f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, gameCleardSkin.customStyles [2])) {
				PlayerPrefs.SetString("level1cleared","true");
				PlayerPrefs.Save();
				print("level 1 comleted");
				Application.LoadLevel(3);
				status4.counter=0;
				Adunion4Unity.Instance.showInterstitial("2");
			}
			// Grows on every OnGUI pass while cleared, which can be several per frame.
			zombieCollectionActive++;
		}
	}

}
