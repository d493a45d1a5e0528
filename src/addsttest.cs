/*
 * Draws five test buttons at 70% of screen height, each a tenth of the screen wide and tall. The
 * first two ask the Instance singleton to show an interstitial with key 1 or 2, and the other
 * three call setHandleName with 3, 1 and -1. handleResult takes a string and does nothing.
 */
using UnityEngine;

public class addsttest : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	
	}
	
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void handleResult(string result)
	{
		
	}
	
	void OnGUI()
	{
		if(GUI.Button(new Rect(Screen.width*0.24f,Screen.height*0.7f,Screen.width*0.1f,Screen.height*0.1f),"1"))
		{
			Adunion4Unity.Instance.showInterstitial("1");
		}
		if(GUI.Button(new Rect(Screen.width*0.4f,Screen.height*0.7f,Screen.width*0.1f,Screen.height*0.1f),"2"))
		{
			Adunion4Unity.Instance.showInterstitial("2");
		}
		if(GUI.Button(new Rect(Screen.width*0.55f,Screen.height*0.7f,Screen.width*0.1f,Screen.height*0.1f),"3"))
		{
			Adunion4Unity.Instance.setHandleName("3");
		}
		if(GUI.Button(new Rect(Screen.width*0.66f,Screen.height*0.7f,Screen.width*0.1f,Screen.height*0.1f),"4"))
		{
			Adunion4Unity.Instance.setHandleName("1");
		}
		if(GUI.Button(new Rect(Screen.width*0.8f,Screen.height*0.7f,Screen.width*0.1f,Screen.height*0.1f),"5"))
		{
			Adunion4Unity.Instance.setHandleName("-1");
		}
	}
}
