using UnityEngine;

[System.Serializable]
public class BRILALIN
{
	public enum GyroAccel{Accelero, Gyro}
	public GyroAccel AccelGyroCtrl;
	[System.Serializable]
	public class GUIClass
	{
		public Texture LifeGUI, WeaponGUI, CrossHairGui;
	}
	public GUIClass GUIObject = new GUIClass();
	public Texture[] LifeCounterGUI, CrossHairGUI;
	public Vector2 ScreenSize, HalfScreen, HUDPosition, Window1InputPad, Window2InputSlide;
	public float DPI, WeaponTouchDiff, WeaponTouchPurcentDist;
	public bool WindowFireBtnPressed, AimPos, WeaponActionEnded, HideCrossHair;
	public Vector3 Acceleration;
	public Quaternion GyroCoord;
	public void InitControl(){}
	public void Command(){}
	public void OnGUIComponents(){}
}
