/*
 * Wraps calls into an Android Java plugin reached through its static instance method. Both
 * initializers store that plugin object in the shared static jObject, which the display and hide
 * methods then call, so one initializer must run before them. share and the two interstitial
 * methods build their own local handles instead.
 */
using UnityEngine;

public class Share : MonoBehaviour
{
		public static AndroidJavaClass pluginClass;
		/// <summary>
		/// Replaced by each initializer and null until one runs, so DisplayInmobi, DisplayAdmob and
		/// HideAllAds would throw before then.
		/// </summary>
		public static AndroidJavaObject jObject;
		void Start(){
		
		}

	void Update () {
	
	}
	


	public static void InitializeAdmob()
	{


		pluginClass = new AndroidJavaClass ("com.quatanor.mountain.sniper.shooting.Plugins");
		jObject = pluginClass.CallStatic<AndroidJavaObject> ("instance");

		jObject.Call ("initializeAdMob", "YOUR_ADMOB_ID");
	
	}

	public static void InitializeInMobi()
	{


		pluginClass = new AndroidJavaClass ("com.quatanor.mountain.sniper.shooting.Plugins");
		jObject = pluginClass.CallStatic<AndroidJavaObject> ("instance");

		jObject.Call ("initializeInMobi", "YOUR_INMOBI_ID");

	}
	public static void DisplayInmobi()
	{
		jObject.Call ("showInMobi");
	}

	public static void DisplayAdmob()
	{
		jObject.Call ("showAdMob");
	}

	/// <summary>
	/// Sends both hide calls through whichever plugin object the last initializer stored.
	/// </summary>
	public static void HideAllAds()
	{
		jObject.Call ("hideAdMob");
		jObject.Call ("hideInMobi");
		
	}




	public static void share()
	{
		// These locals shadow the static fields, so sharing leaves the stored plugin handle
		// unchanged.
		AndroidJavaClass pluginClass = new AndroidJavaClass("com.quatanor.mountain.sniper.shooting.Plugins");
		AndroidJavaObject jObject = pluginClass.CallStatic<AndroidJavaObject>("instance");

		jObject.Call("ShareOnClick");
	}

	/// <summary>
	/// Builds a new wrapper on the current activity each time; using disposes the handles after loadAd.
	/// </summary>
	public static void leadBoltInstertitial()
	{
		using(AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using(AndroidJavaObject activity = pluginClass.GetStatic<AndroidJavaObject>("currentActivity"))
		using(AndroidJavaObject obj_Activity_Leadbolt = new AndroidJavaObject("com.unity.wrapper.LeadBoltUnity",activity))
		{
			 obj_Activity_Leadbolt.Call("loadAd", "YOUR_LEADBOLT_INTERSTITIAL_ID");
			
		}
	}
	/// <summary>
	/// Same flow as the interstitial method above; only the id passed to loadAd differs.
	/// </summary>
	public static void leadBoltWall()
	{
		using(AndroidJavaClass pluginClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
		using(AndroidJavaObject activity = pluginClass.GetStatic<AndroidJavaObject>("currentActivity"))
		using(AndroidJavaObject obj_Activity_Leadbolt = new AndroidJavaObject("com.unity.wrapper.LeadBoltUnity",activity))
		{
			obj_Activity_Leadbolt.Call("loadAd", "YOUR_LEADBOLT_WALL_ID");
			
		}
	}
}
