/*
 * Same clear check and panel as PlayerFire1, but replay leaves status4.counter alone, and next
 * stores level2cleared before loading scene index 4 and requesting an interstitial.
 */
using UnityEngine;

public class PlayerFire2 : MonoBehaviour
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

		// GetComponentsInChildren also counts colliders on zombieCollection itself, and by default
		// only those on active objects, so disabling or destroying each zombie collider ends the
		// level.
		if (zombieCollection.GetComponentsInChildren(typeof(CapsuleCollider)).Length == 0)
		{
			
			print("Equal Zero");
			GUI.DrawTexture (new Rect (Screen.width * 0.2f, Screen.height * 0.1f, Screen.width * 0.6f, Screen.height * 0.74f), levelClear);
			if (GUI.Button (new Rect (SW * 0.42f, SH * 0.25f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, gameCleardSkin.customStyles [1])) {
				Application.LoadLevel (Application.loadedLevel);
			}
			if (GUI.Button (new Rect (SW * 0.42f, SH * 0.57f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, gameCleardSkin.customStyles [2])) {
				PlayerPrefs.SetString("level2cleared","true");
				PlayerPrefs.Save();
				print("level 1 comleted");
				Application.LoadLevel(4);
				Adunion4Unity.Instance.showInterstitial("2");
			}
			zombieCollectionActive++;
		}
	}

}
