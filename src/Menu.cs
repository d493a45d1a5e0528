/*
 * Draws a main menu with Unity's immediate-mode GUI and applies the stored music setting each
 * frame. Start rewrites the MusicOn and SoundOn PlayerPrefs keys as "True" or "False" and then
 * calls the LoadMyResources hook. Update reads MusicOn to turn the attached AudioSource on or off.
 * OnGUI shows either the main buttons or a quit dialog, chosen by the static isQuit flag that
 * Escape toggles. The play button starts Load, which waits out the click sound and then loads
 * scene 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[System.Serializable]
public class Menu: MonoBehaviour
{
    public Texture title;
	public Texture musicOnText;
	public Texture musicOffText;
	public Texture texSoundOn;
	public Texture texSoundOff;
	public Texture texQuit;
	public Texture backgroundTexture;
	public Texture soundPop;
	public Texture closebuttondialog;
	public GUISkin mySkin;
    public GameObject textur;
    /// <summary>
    /// These are read once, when the component is created; the title rectangle reads Screen
    /// directly instead.
    /// </summary>
    private float SW = Screen.width, SH = Screen.height;     
    private bool soundSetting = false;             
  
    [System.NonSerialized]
    public static bool isQuit = false;
    bool istexTryMe = true;
    public AudioClip buttonClick;

    public bool closeDialog = true;
    public Texture download;

    Rect rectTryMe = new Rect(0, (Screen.height - (Screen.height * 0.256f)), Screen.height * 0.256f, Screen.height * 0.256f);
    

    /// <summary>
    /// Falls back to loadDisplayAd, which does nothing here; subclasses override these hooks.
    /// </summary>
    public virtual void onModuleFailedEvent()
    {
       loadDisplayAd();
    }

    public virtual void loadDisplayAd()
    {
    }

    // Use this for initialization
    public virtual void Start() 
    {
		// Any value other than "False", including a missing key read as an empty string, is stored
		// as "True", so later checks only see those two values.
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			PlayerPrefs.SetString("MusicOn", "False");
			PlayerPrefs.Save();
		}
		else {

			PlayerPrefs.SetString("MusicOn", "True");
			PlayerPrefs.Save();
		}
		if (PlayerPrefs.GetString ("SoundOn") == "False") {
			PlayerPrefs.SetString("SoundOn", "False");
			PlayerPrefs.Save();
		}
		else {
			
			PlayerPrefs.SetString("SoundOn", "True");
			PlayerPrefs.Save();
		}




		LoadMyResources ();
	}
    // Update is called once per frame
    public virtual void Update() 
    {
        rigidbody.constraints = RigidbodyConstraints.None;
		
        
		if (Input.GetKeyDown(KeyCode.Escape)) 
		{			
			isQuit = !isQuit;
		}
		if (PlayerPrefs.GetString ("MusicOn") == "True") {
			AudioListener.volume = 1f;
			audio.enabled = true;
		}

		// Only disables the AudioSource; global volume set in the branch above is left as it is.
		if (PlayerPrefs.GetString ("MusicOn") == "False") {
			
			audio.enabled = false;
		}
        
      
    }

 

    public virtual void OnGUI()
    {
        GUI.skin = mySkin;                
        GUI.DrawTexture(new Rect(Screen.width * 0.55f, (Screen.height) * 0.30f, (Screen.width * 0.6f), (Screen.height * 0.8f)), title);
		GUI.DrawTexture(new Rect(SW * 0.001f,SH*0.0001f, SW*0.4f, SH*0.8f), backgroundTexture);
		
         if (!isQuit) 
		{

          


            if (closeDialog)
            {
                // customStyles is indexed at 0, 2, 3 and 4, so the skin needs at least five custom
                // styles.
                if (GUI.Button(new Rect(SW * 0.73f, SH * 0.21f, SW * 0.04f, SH * 0.06f), string.Empty, mySkin.customStyles[0]))
                {
                    closeDialog = false;
                    soundSetting = false;
                }
            }
            
            //play button
            if (GUI.Button(new Rect((SW * 0.12f),  SH * 0.17f, SW * 0.17f, SH * 0.17f), string.Empty, mySkin.customStyles[4]))
           
            {
                // The coroutine runs synchronously up to its first yield, so the activity
                // indicator starts at once; scene index 1 loads once the click has played.
                StartCoroutine(Load());
                audio.PlayOneShot(buttonClick, 2.0f);
			}
			if (GUI.Button (new Rect (SW*0.88f, SH* 0.1f, SW*0.1f, SH*0.17f), string.Empty, mySkin.customStyles[2])) {
				
                // Finds the object by name on each click and asks it to run callad through
                // SendMessage.
                GameObject.Find("unityad").SendMessage("callad");
			
			}
            if (GUI.Button(new Rect(SW*0.12f, SH*0.44f,SW*0.17f,SH*0.17f), string.Empty, mySkin.customStyles[3]))
            {
				audio.PlayOneShot(buttonClick, 2.0f);
				if (Application.platform != RuntimePlatform.WindowsEditor) {
					
					Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
					
				}

			}
		} 
      
        else 
        {
            GUI.DrawTexture(new Rect(SW*0.25f, SH*0.3f,SW*0.5f, SH*0.421f), texQuit);
            // Width and height both scale with screen height; at 1920x1080 this button sits at
            // (518, 667) and is 135x70.
            if (GUI.Button(new Rect(SW*0.27f,SH*0.618f,SH*0.125f,SH*0.065f), string.Empty, mySkin.customStyles[0])) 
			{
				
                Application.Quit();
			}
		
			if (GUI.Button(new Rect(SW*0.65f, SH*0.62f,SH*0.125f,SH*0.065f), string.Empty, mySkin.customStyles[0]))
            {
                isQuit = false;
            }
            print("Yes button clicked");
        }
    }

    public virtual void LoadMyResources()
    {
    }

    public virtual IEnumerator Load()
    {
        Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();
        // Waiting for the clip's length lets the one-shot click finish before the scene changes.
        yield return new WaitForSeconds(buttonClick.length);
        Application.LoadLevel(1);

    }
}
