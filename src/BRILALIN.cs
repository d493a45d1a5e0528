using UnityEngine;

/// <summary>
/// The mobile controls that BRILALINFps runs on: touch zones read every frame (move pad, look slide,
/// fire, aim and weapon controls), the accelerometer and gyroscope, and the HUD drawn over them.
/// </summary>
[System.Serializable]
public class BRILALIN
{
	public enum GyroAccel{Accelero, Gyro}
	public GyroAccel AccelGyroCtrl;
	
	[System.Serializable]
	public class GUIClass
	{
		public Texture LifeGUI;
		public Texture WeaponGUI;
		public Texture CrossHairGui;
	}
	public GUIClass GUIObject = new GUIClass();
	public Texture[] LifeCounterGUI;//One life texture per health point
	public Texture[] CrossHairGUI;//Crosshair textures for 0..10 tenths of a clip
	public bool HideCrossHair;
	public Vector2 HUDPosition;//Crosshair offset from the screen centre, in pixels
	public float CrossHairSize = 12;//Percent of the screen height
	
	/// <summary>
	/// A fixed part of the screen, in percent of its width and height, placed from a corner.
	/// </summary>
	[System.Serializable]
	public class Zone
	{
		public Alignment Corner;
		public float X, Y, Width, Height;
		[System.NonSerialized] public Rect Area;//Pixels from the bottom-left, as touches count
		
		public void Place(Vector2 screen)
		{
			float w = Width*screen.x/100, h = Height*screen.y/100;
			float x = X*screen.x/100, y = Y*screen.y/100;
			// Right corners measure X from the right edge: on a 1000-pixel-wide screen, X = 3 and
			// Width = 15 give x = 1000 - 30 - 150 = 820.
			if(Corner == Alignment.RightTop || Corner == Alignment.RightBot){x = screen.x - x - w;}
			else if(Corner == Alignment.MiddleTop || Corner == Alignment.MiddleBot){x += (screen.x - w)/2;}
			// Area counts up from the bottom, so top corners measure Y down from the top edge.
			if(Corner == Alignment.LeftTop || Corner == Alignment.RightTop || Corner == Alignment.MiddleTop){y = screen.y - y - h;}
			Area = new Rect(x, y, w, h);
		}
		
		// The same area for GUI calls, which count from the top-left.
		public Rect GUIArea(Vector2 screen)
		{
			// On a 500-pixel-high screen, an area at y = 20 and 100 high starts 380 from the top.
			return new Rect(Area.x, screen.y - Area.y - Area.height, Area.width, Area.height);
		}
	}
	public Zone PadZone = new Zone{Corner = Alignment.LeftBot, Width = 40, Height = 70};
	public Zone SlideZone = new Zone{Corner = Alignment.RightBot, Width = 60, Height = 100};
	public Zone FireZone = new Zone{Corner = Alignment.RightBot, X = 3, Y = 5, Width = 15, Height = 25};
	public Zone AimZone = new Zone{Corner = Alignment.RightBot, X = 20, Y = 5, Width = 10, Height = 18};
	public Zone WeaponZone = new Zone{Corner = Alignment.RightTop, X = 3, Y = 3, Width = 18, Height = 18};
	public Zone LifeZone = new Zone{Corner = Alignment.LeftTop, X = 2, Y = 3, Width = 25, Height = 8};
	public float PadRange = 0.4f;//Inches from where the pad touch began to a full axis
	
	[System.NonSerialized] public Vector2 ScreenSize, HalfScreen;
	[System.NonSerialized] public float DPI;
	[System.NonSerialized] public Vector2 Window1InputPad;//Each axis -1..1
	[System.NonSerialized] public Vector2 Window2InputSlide;//Pixels moved this frame
	[System.NonSerialized] public bool WindowFireBtnPressed;
	[System.NonSerialized] public bool AimPos;
	[System.NonSerialized] public float WeaponTouchDiff;//Swipe length in pixels
	[System.NonSerialized] public float WeaponTouchPurcentDist;//Swipe length in percent of the screen width
	[System.NonSerialized] public bool WeaponActionEnded;
	[System.NonSerialized] public Vector3 Acceleration;
	[System.NonSerialized] public Quaternion GyroCoord;
	
	/// <summary>
	/// -1 means no finger holds that control.
	/// </summary>
	private int PadFinger = -1, SlideFinger = -1, FireFinger = -1, WeaponFinger = -1;
	private Vector2 PadStart, WeaponStart;
	
	public void InitControl()
	{
		ScreenSize = new Vector2(Screen.width, Screen.height);
		HalfScreen = ScreenSize * 0.5f;
		DPI = Screen.dpi;
		// Areas keep the screen size read here until InitControl runs again.
		foreach(Zone zone in new Zone[]{PadZone, SlideZone, FireZone, AimZone, WeaponZone, LifeZone}){zone.Place(ScreenSize);}
		if(AccelGyroCtrl == GyroAccel.Gyro){Input.gyro.enabled = true;}
	}
	
	public void Command()
	{
		Window2InputSlide = Vector2.zero;
		foreach(Touch touch in Input.touches)
		{
			bool ended = touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled;
			// A new touch goes to at most one control, in this order; the aim control toggles on
			// each tap and holds no finger.
			if(touch.phase == TouchPhase.Began)
			{
				// The controls lie over the slide area, so they take a touch first.
				if(FireZone.Area.Contains(touch.position)){FireFinger = touch.fingerId;}
				else if(AimZone.Area.Contains(touch.position)){AimPos = !AimPos;}
				else if(WeaponZone.Area.Contains(touch.position)){WeaponFinger = touch.fingerId; WeaponStart = touch.position;}
				else if(PadZone.Area.Contains(touch.position)){PadFinger = touch.fingerId; PadStart = touch.position;}
				else if(SlideZone.Area.Contains(touch.position)){SlideFinger = touch.fingerId;}
			}
			else if(touch.fingerId == PadFinger)
			{
				// With PadRange 0.4 on a 300 DPI screen, 120 pixels from PadStart gives a full
				// axis.
				Vector2 offset = (touch.position - PadStart) * (1/(PadRange*DPI));
				Window1InputPad = ended ? Vector2.zero : new Vector2(Mathf.Clamp(offset.x, -1, 1), Mathf.Clamp(offset.y, -1, 1));
				if(ended){PadFinger = -1;}
			}
			else if(touch.fingerId == SlideFinger)
			{
				Window2InputSlide = touch.deltaPosition;
				if(ended){SlideFinger = -1;}
			}
			else if(touch.fingerId == WeaponFinger)
			{
				WeaponTouchDiff = (touch.position - WeaponStart).magnitude;
				// A 270-pixel swipe on a 1080-wide screen gives 25.
				WeaponTouchPurcentDist = WeaponTouchDiff*100/ScreenSize.x;
				// WeaponActionEnded is only set here; this class never clears it.
				if(ended){WeaponActionEnded = true; WeaponFinger = -1;}
			}
			else if(touch.fingerId == FireFinger && ended){FireFinger = -1;}
		}
		// Fire holds while the finger that began in the fire zone stays down, even after it leaves
		// the zone.
		WindowFireBtnPressed = FireFinger != -1;
		Acceleration = Input.acceleration;
		// The gyroscope's attitude is right-handed; Unity's frame is left-handed.
		Quaternion attitude = Input.gyro.attitude;
		GyroCoord = new Quaternion(attitude.x, attitude.y, -attitude.z, -attitude.w);
	}
	
	public void OnGUIComponents()
	{
		GUI.DrawTexture(LifeZone.GUIArea(ScreenSize), GUIObject.LifeGUI);
		GUI.DrawTexture(WeaponZone.GUIArea(ScreenSize), GUIObject.WeaponGUI);
		if(!HideCrossHair)
		{
			// HUDPosition.y counts down the screen here, as the shooting ray takes it.
			float size = CrossHairSize*ScreenSize.y/100;
			// A 600-pixel-high screen with CrossHairSize 12 gives a 72-pixel square.
			GUI.DrawTexture(new Rect(HalfScreen.x + HUDPosition.x - size/2, HalfScreen.y + HUDPosition.y - size/2, size, size), GUIObject.CrossHairGui);
		}
	}
}
