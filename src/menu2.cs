/*
 * Runs the main menu. On start it shows a top-left banner and an interstitial with key 2. Each
 * OnGUI pass then draws the title at the upper right, the background at the left, and three
 * image-only buttons that show another interstitial, load scene 1, or open a store page in the
 * browser.
 */
using UnityEngine;

public class menu2 : MonoBehaviour
{
	
	public Texture bg;
	public Texture title;
	
	public GUISkin skins;
	// Use this for initialization
	void Start ()
	{
		
		Adunion4Unity.Instance.showBannerAd(Adunion4Unity.ADPOSITION.TopLeft);
		Adunion4Unity.Instance.showInterstitial("2");
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	void OnGUI(){
		
		
		// The two textures do not overlap: bg ends at 41% of the width and the title starts at
		// 55%.
		GUI.DrawTexture(new Rect(Screen.width*0.55f,Screen.height*0.01f,Screen.width*0.4f,Screen.height*0.4f),title);
		
		GUI.DrawTexture(new Rect(Screen.width * 0.01f, Screen.height * 0.01f, Screen.width * 0.4f, Screen.height * 0.8f), bg);
		
		// The buttons have empty text and take their look from the custom styles, so skins needs
		// at least five custom styles or index 4 throws.
		if(GUI.Button(new Rect(Screen.width*0.79f,Screen.height*0.4f,Screen.width*0.15f,Screen.height*0.2f),"",skins.customStyles[2])) //more
		{
			
			Adunion4Unity.Instance.showInterstitial("2");
		}
		if(GUI.Button(new Rect(Screen.width*0.14f,Screen.height*0.2f,Screen.width*0.15f,Screen.height*0.2f),"",skins.customStyles[4])) //play
		{
			// Index 1 is the second scene in the build settings.
			Application.LoadLevel(1);
		}
		if(GUI.Button(new Rect(Screen.width*0.14f,Screen.height*0.5f,Screen.width*0.15f,Screen.height*0.2f),"",skins.customStyles[3]))//support
		{
			Application.OpenURL("https://play.google.com/store/apps/developer?id=VELVETRO+top+racing+games");
		}
	}

}
