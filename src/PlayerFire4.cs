/*
 * Runs the same clear check as the other PlayerFire scripts but draws no backdrop texture, only
 * the two skinned buttons. Next saves level3cleared and loads scene index 6, and replay reloads
 * the scene and calls loadDisplayAd.
 */
using UnityEngine;
public class PlayerFire4 : MonoBehaviour
{
	public GameObject zombieCollection;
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

			// Index 1 is the replay style and index 2 the next style, so the skin needs at least
			// three custom styles.
			if (GUI.Button (new Rect (SW * 0.42f, SH * 0.25f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, gameCleardSkin.customStyles [1])) {
				Application.LoadLevel (Application.loadedLevel);
				loadDisplayAd ();
			}

			if (GUI.Button (new Rect (SW * 0.42f, SH * 0.57f, Screen.width * 0.15f, Screen.height * 0.2f), string.Empty, gameCleardSkin.customStyles [2])) {
				PlayerPrefs.SetString("level3cleared","true");
				PlayerPrefs.Save();
				print("level 1 comleted");
				Application.LoadLevel(6);
				Adunion4Unity.Instance.showInterstitial("2");
			}
			zombieCollectionActive++;
		}
	}

}
