/*
 * Level-three clear panel: when zombieCollection holds no CapsuleCollider, it draws levelClear and
 * lets the player either replay with status4.counter reset, or save level3cleared, load scene
 * index 5 and request interstitial "2".
 */
using UnityEngine;

public class PlayerFire3 : MonoBehaviour
{
	public GameObject zombieCollection;
	public Texture levelClear;
	public int zombieCollectionActive = 0;
	public GUISkin gameCleardSkin;
	private float SW = Screen.width;
	private float SH = Screen.height;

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
			// The rect mixes SW and SH from construction with live Screen sizes, so after a
			// resolution change the button keeps its old corner but takes its new size.
			if (GUI.Button (new Rect (SW * 0.42f, SH * 0.25f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, gameCleardSkin.customStyles [1])) {
				Application.LoadLevel (Application.loadedLevel);
				status4.counter=0;
			}

			if (GUI.Button (new Rect (SW * 0.42f, SH * 0.57f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, gameCleardSkin.customStyles [2])) {
				PlayerPrefs.SetString("level3cleared","true");
				PlayerPrefs.Save();
				print("level 1 comleted");
				Application.LoadLevel(5);
				status4.counter=0;
				Adunion4Unity.Instance.showInterstitial("2");
			}
			zombieCollectionActive++;
		}
	}

}
