// Stand-in for the Adunion4Unity ad SDK, which is outside code: it records each request in the host's log
// and shows no ad.
using UnityEngine;

public class Adunion4Unity
{
	public enum ADPOSITION { TopLeft }

	public static readonly Adunion4Unity Instance = new Adunion4Unity();

	public void showInterstitial(string id) { Host.Record("Adunion4Unity.showInterstitial " + id); }
	public void showBannerAd(ADPOSITION position) { Host.Record("Adunion4Unity.showBannerAd " + position); }
	public void setHandleName(string name) { Host.Record("Adunion4Unity.setHandleName " + name); }
}
