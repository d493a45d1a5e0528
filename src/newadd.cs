using UnityEngine;

public class newadd : MonoBehaviour {

	// Use this for initialization
	public string zoneId;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	// The main menu's More button sends this to the "unityad" object.
	void callad(){
		Adunion4Unity.Instance.showInterstitial(zoneId);
	}
	void OnGUI(){
		// Covers a fifth of the screen each way; the click shows the ad.
		if(GUI.Button(new Rect(Screen.width*0.2f,Screen.height*0.2f,Screen.width*0.2f,Screen.height*0.2f),"Show ad")){
			callad();
		}
	}
}
