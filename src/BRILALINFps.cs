/*
 * Runs a first-person player on a touch device. Each frame it reads input from the BRILALINControl
 * settings object, moves the CharacterController, and turns the body and camera by touch slide,
 * accelerometer or gyroscope. It also fires, reloads, switches weapons and handles pickups. Start
 * must run first: it sets the rotation mode, caches components, selects WeaponList[0], and sets
 * health and ammo counts from the lengths of the GUI texture arrays. Shots on tagged colliders set
 * public static flags and a counter that other scripts can read. The HUD picks textures from
 * arrays by index in UpdateGUI.
 */
using UnityEngine;
using System;
using System.Collections;


[RequireComponent(typeof(CharacterController))]
public class BRILALINFps:MonoBehaviour
{	
	/// <summary>
	/// Start falls back to Classic when gyroscope is chosen but the device reports no gyroscope.
	/// </summary>
	public enum RotateC{Classic, Accelerometer, gyroscope} 
	public RotateC RotateControl;
	private Vector3 move;
	
	/// <summary>
	/// RotatePlayerbyAccelerometer divides AccelAngleCorrector by 270, so the default 135 adds a
	/// 0.5 offset to the acceleration x reading before it becomes pitch input.
	/// </summary>
	public float AccelerometerSensibility = 1.5f, AccelAngleCorrector = 135f;
	/// <summary>
	/// Slerp fraction per frame, so 0.1 moves the fake camera 10% of the way toward the gyro
	/// attitude each frame.
	/// </summary>
	public float GyroSmooth = 0.1f;
	
	public GameObject Sparkle;//Bullet Impact
	public GameObject blood;//Bullet Impact
	/// <summary>
	/// Static, so it is shared by every instance and other scripts; Shoot increments it only for
	/// the enemy1 and enemy2 tags.
	/// </summary>
	public static int counterEnemy = 0;
	[SerializeField]
	public WeaponClass[] WeaponList;
	
	public Transform AxeArms;
	[SerializeField]
	public BRILALIN BRILALINControl = new BRILALIN(); //BRILALIN Settings Object;
	public Transform PlayerCam;
	 //Player's Camera
	public float Sensitivity = 1.5f;//How sensitive is the rotate analogue
	
	
	
	//Movement Engine
	private CharacterController controller;
    private Vector3 moveDirection = Vector3.zero;
	public float speed = 10; 
	public float gravity = 8; 
	private float rotationY, rotationX;
	private float originalRotation;
	/// <summary>
	/// RotatePlayer scales these by Sensitivity*0.01 and divides by DPI: with Sensitivity 1.5, yaw
	/// gets 2000*1.5*0.01 = 30 per unit of slide, divided by DPI.
	/// </summary>
	private float sensitivityX = 2000f;
	private float sensitivityY = 900f;
	/// <summary>
	/// Pitch (rotationY) is clamped to this range in both the touch and accelerometer modes.
	/// </summary>
	private float minimumY = -60, maximumY = 60;
	private Transform myTransform;//Player Rotation
	/// <summary>
	/// Starts at LifeCounterGUI.Length and is used as a 1-based index into that array, so it must
	/// stay between 1 and that length.
	/// </summary>
	private int Health;
	private int BulletGUI;
	private RaycastHit hit;
	/// <summary>
	/// Target offsets for arm sway and recoil; SlideGUIandArms lerps AxeArms toward them each
	/// frame.
	/// </summary>
	private float AxeXPos, AxeYPos,AxeZPos,AxeYCoef;
	private float GUIPosX, GUIPosXMax;
	private float GUIPosY, GUIPosYMax;
	private float GUIPosY2, GUIPosY2Max;
	private float InputX, InputY;
	private float MaxHealth, MaxClip;
	/// <summary>
	/// Lerp speed of the arm position: Shoot sets it to 10 on a shot and back to 8 between shots.
	/// </summary>
	private float ZsmoothVal = 8;
	
	
	public Renderer Weapon1R;
	public Renderer Weapon2R;
	public Renderer Arm1R;
	public Renderer Arm2R;
	
	public float TimeBeforeHitAgain = 2;
	private float Inclin;
	/// <summary>
	/// Countdown set by Hit and reduced in OthersPlayerControl; Hit applies damage only while it is
	/// exactly 0.
	/// </summary>
	private float TBHA;
	/// <summary>
	/// -1 sets every bit of the mask, so the aim raycast tests all layers.
	/// </summary>
	public LayerMask collisionLayers = -1;//Enabled Every Layers
	
	/// <summary>
	/// Scales rotation input: SlideGUIandArms sets it to 1 normally and 0.5 while aiming.
	/// </summary>
	private float RotateCoef;
	/// <summary>
	/// Shoot adds 90 on every shot, so the muzzle flash turns a quarter turn each time.
	/// </summary>
	private int muzzleRotate = 45;
	/// <summary>
	/// Created only in gyroscope mode, and RotatePlayerbyGyroscope reads it every frame.
	/// </summary>
	private Transform Fakecam;
	
	/// <summary>
	/// Per-weapon settings. The NonSerialized fields are runtime state that the inspector does not
	/// store, so AimPosition always starts at its initializer value.
	/// </summary>
	[System.Serializable]
	public class WeaponClass
	{
		public bool firearms;
		
		public float fireRate;
		public Renderer Muzzle;
		public AudioClip shootSound;
		/// <summary>
		/// Indexed by the rounded-up clip count, so Start treats its length minus one as the most
		/// clips this weapon can hold.
		/// </summary>
		public Texture[] WeaponBulletGUI;
		public int bulletperClip;
		public int WeaponPower;
		[System.NonSerialized]public int MaxNbrClip;
		[System.NonSerialized]public float NbClip;
		[System.NonSerialized]public int bulletleft;
		[System.NonSerialized]public float nextFireTime;
		/// <summary>
		/// Rounds in the current magazine. bulletleft holds the reserve outside it.
		/// </summary>
		[System.NonSerialized]public float bulletinMagasine;
		[System.NonSerialized]public Vector3 AimPosition = new Vector3(-0.1615f, -0.044f, -0.45f);
		public float AimAngle = 358.5694f;
	}
	/// <summary>
	/// Compared by reference with WeaponList[0] and WeaponList[1] to tell which weapon is held.
	/// </summary>
	private WeaponClass CurrentWeapon;
	
	/// <summary>
	/// True while the Reload coroutine runs. It blocks a second reload and weapon switching.
	/// </summary>
	private bool reload;
	private enum GUIComponent{Health, Bullet, Clip, Init}
	
	void Start()
	{
		//############Init RotateControl

		if(RotateControl == RotateC.Accelerometer){BRILALINControl.AccelGyroCtrl = BRILALIN.GyroAccel.Accelero;}
		else if (RotateControl == RotateC.gyroscope && SystemInfo.supportsGyroscope)
		{
			// Fakecam is created without a parent, so ParenCam is null and camGrandParent also
			// ends up at the scene root.
			BRILALINControl.AccelGyroCtrl = BRILALIN.GyroAccel.Gyro;
			Fakecam = new GameObject("FakeCam4Gyro").transform;
			Transform ParenCam = Fakecam.parent;
			GameObject centerCam = new GameObject("camParent");
			centerCam.transform.position = Fakecam.position;
			Fakecam.parent = centerCam.transform;
			GameObject centerCam1 = new GameObject("camGrandParent");
			centerCam1.transform.position = Fakecam.position;
			centerCam.transform.parent = centerCam1.transform;
			centerCam1.transform.parent = ParenCam;
			
			// Fakecam's local rotation sits under this fixed (90,90,0) parent rotation, so the
			// world euler angles that RotatePlayerbyGyroscope reads include that offset.
			centerCam.transform.eulerAngles = new Vector3(90,90,0);
		}
		else{RotateControl = RotateC.Classic;}
		//###########End Init RotateControl
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// Runs before anything below reads BRILALINControl fields such as ScreenSize and
		// LifeCounterGUI.
		BRILALINControl.InitControl();//Activate Mobile Controls
		controller = GetComponent<CharacterController>();
		// Starting yaw; rotationX builds up relative to it.
		originalRotation = transform.rotation.eulerAngles.y;
		myTransform = transform;
		// WeaponList needs at least one entry here, and WeaponButtonControl needs a second.
		CurrentWeapon = WeaponList[0]; 
		// Example: 5 life textures give Health 5 and MaxHealth 5.
		MaxHealth = Health = BRILALINControl.LifeCounterGUI.Length;
		// Only the starting weapon gets clip counts here. Example: 4 weapon textures give 3 clips,
		// and with bulletperClip 30 the reserve is 90 on top of the full magazine set below.
		CurrentWeapon.NbClip = CurrentWeapon.MaxNbrClip = CurrentWeapon.WeaponBulletGUI.Length - 1;
		CurrentWeapon.bulletleft = (int)(CurrentWeapon.NbClip*CurrentWeapon.bulletperClip);
		
		// HUD sway limits as screen percentages; for example, a 1920-pixel-wide screen gives
		// GUIPosXMax = 28.8.
		GUIPosXMax = 1.5f * BRILALINControl.ScreenSize.x/100;
		GUIPosYMax = 1.2f * BRILALINControl.ScreenSize.y/100;
		GUIPosY2Max = 6.6f * BRILALINControl.ScreenSize.y/100;
		
		CurrentWeapon.bulletinMagasine = CurrentWeapon.bulletperClip;//Bullet actual in Magasine
		UpdateGUI(GUIComponent.Init);
	}
	
	void Update () 
	{
		// Command runs first so the movement and rotation calls below read this frame's input.
		BRILALINControl.Command();//BRILALINFpsEngine Controls
		MovePlayer();
		switch(RotateControl)
		{
		case RotateC.Classic: RotatePlayer();break;
		case RotateC.Accelerometer: RotatePlayerbyAccelerometer();break;
		case RotateC.gyroscope: RotatePlayerbyGyroscope(); break;
		}
		OthersPlayerControl();
	}
	
	
	void RotatePlayerbyGyroscope()
	{
		// The body takes only yaw and the camera takes only pitch from the smoothed fake camera,
		// so the player capsule stays upright.
		Fakecam.localRotation = Quaternion.Slerp(Fakecam.localRotation, BRILALINControl.GyroCoord, GyroSmooth);
		transform.rotation = Quaternion.Euler(0, Fakecam.eulerAngles.y, 0);
		PlayerCam.localRotation = Quaternion.Euler(Fakecam.eulerAngles.x, 0, 0);
	}
	void RotatePlayerbyAccelerometer()
	{
		// With the default 135, convert is 0.5, so InputY is 0 when acceleration x reads -0.5, the
		// neutral tilt.
		float convert = AccelAngleCorrector/270;
		InputX = -BRILALINControl.Acceleration.y;
		InputY = - (convert + BRILALINControl.Acceleration.x);
		rotationX += InputX * RotateCoef * AccelerometerSensibility ;
		rotationY += InputY * RotateCoef * AccelerometerSensibility ;
		rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
		// Each frame closes 10% of the gap to the target, which smooths the raw sensor readings.
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler (0, originalRotation + rotationX, 0), .1f);
		PlayerCam.localRotation = Quaternion.Slerp(PlayerCam.localRotation, Quaternion.Euler(-rotationY, 0,0), .1f);
	}
	void RotatePlayer()
	{
		// InputX and InputY also drive arm and HUD sway in SlideGUIandArms.
		InputX = BRILALINControl.Window2InputSlide.x * ((sensitivityX*Sensitivity*0.01f)/BRILALINControl.DPI);
		InputY = BRILALINControl.Window2InputSlide.y * ((sensitivityY*Sensitivity*0.01f)/BRILALINControl.DPI);
		rotationX += InputX * RotateCoef;
		rotationY += InputY * RotateCoef ;
		rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler (0, originalRotation + rotationX, 0), .1f);
		PlayerCam.localRotation = Quaternion.Slerp(PlayerCam.localRotation, Quaternion.Euler(-rotationY, 0,0), .1f);
	}
	
	void MovePlayer()
	{
		// With diagonal input (1,1), each axis becomes 0.7071, so the move vector has length 1
		// rather than 1.414.
		float FactorDir = BRILALINControl.Window1InputPad.x != 0 && BRILALINControl.Window1InputPad.y!=0?0.7071f:1;//sqr0f(2)/2 if is diagonal
		moveDirection = myTransform.TransformDirection(new Vector3(BRILALINControl.Window1InputPad.x * FactorDir, 0, BRILALINControl.Window1InputPad.y * FactorDir));
		moveDirection *= speed;
		// moveDirection is rebuilt every frame, so gravity is a constant downward speed, not an
		// acceleration.
		moveDirection.y -= gravity;
		controller.Move(moveDirection * Time.smoothDeltaTime);
	}
	
	void OthersPlayerControl()
	{
		// Aims from the screen centre shifted by the current HUD sway, so shots follow the swaying
		// crosshair.
		Ray ray = PlayerCam.camera.ScreenPointToRay(new Vector3(BRILALINControl.HalfScreen.x + BRILALINControl.HUDPosition.x,
																BRILALINControl.HalfScreen.y - BRILALINControl.HUDPosition.y,
																0));
        Physics.Raycast(ray,out hit, 1000, collisionLayers.value);
		// Shoot runs only with rounds in the magazine. Otherwise a lit muzzle is switched off and
		// the recoil offsets are cleared.
		if(BRILALINControl.WindowFireBtnPressed && CurrentWeapon.bulletinMagasine>0)
		{
			Shoot();
		}
		else if(CurrentWeapon.Muzzle && CurrentWeapon.Muzzle.enabled)
		{
			CurrentWeapon.Muzzle.enabled = false;
			AxeZPos = GUIPosY2 = AxeYPos = 0;
		}
		
		// Automatic reload when the magazine is empty, the weapon is a firearm and reserve rounds
		// remain.
		if(CurrentWeapon.bulletinMagasine == 0 && !reload && CurrentWeapon.firearms && CurrentWeapon.bulletleft > 0)
		{
			BRILALINControl.AimPos = false;
			StartCoroutine(Reload());
		}
		
		SlideGUIandArms();
		
		// A weapon-touch gesture over 30 percent switches weapons. One under 30 reloads a firearm.
		// Exactly 30, or a gesture while blocked, only clears the state. Every branch resets the
		// gesture fields so each gesture is handled once.
		if(BRILALINControl.WeaponTouchPurcentDist>30 && BRILALINControl.WeaponActionEnded && !reload && !BRILALINControl.AimPos)
		{
			// Tilts the arms down. The renderer swap below waits until they reach this angle.
			Inclin = 30;
			WeaponButtonControl();
			BRILALINControl.WeaponTouchDiff = 0;
			BRILALINControl.WeaponTouchPurcentDist = 0;
			BRILALINControl.WeaponActionEnded = false;
		}
		else if(BRILALINControl.WeaponTouchPurcentDist<30 && BRILALINControl.WeaponActionEnded && !reload)
		{
			if(CurrentWeapon.firearms && CurrentWeapon.bulletleft>0)
			{
				BRILALINControl.AimPos = false;
				StartCoroutine(Reload());
			}
			BRILALINControl.WeaponTouchDiff = 0;
			BRILALINControl.WeaponTouchPurcentDist = 0;
			BRILALINControl.WeaponActionEnded = false;
		}
		else if(BRILALINControl.WeaponActionEnded)
		{
			BRILALINControl.WeaponTouchDiff = 0;
			BRILALINControl.WeaponTouchPurcentDist = 0;
			BRILALINControl.WeaponActionEnded = false;
		}
		// Non-firearms cannot stay in aim mode.
		if(!CurrentWeapon.firearms && BRILALINControl.AimPos){BRILALINControl.AimPos = !BRILALINControl.AimPos;}
		
		// The negative case is clamped to 0 so Hit's TBHA==0 test can pass again.
		if(TBHA>0){TBHA-=Time.deltaTime;}
		
		else if(TBHA<0){TBHA = 0;}
		
		// Unity's Quaternion == allows a small tolerance, so this runs once the Slerp has nearly
		// reached 30 degrees. It shows the matching renderers, then sets Inclin to 0 to raise the
		// arms.
		if(AxeArms.localRotation == Quaternion.Euler(30,0,0))
		{
			if(CurrentWeapon == WeaponList[0]){Weapon1R.enabled = true;Weapon2R.enabled= false;Arm1R.enabled = true;}
			else{Weapon1R.enabled = false;Weapon2R.enabled = true;Arm1R.enabled = false;}
			Inclin = 0;
		}
	}
	
	void OnGUI()
	{
		BRILALINControl.OnGUIComponents();
	}
	
	/// <summary>
	/// Shoot sets isdie1 to isdie44 from collider tags on any hit. These are static, and nothing
	/// here sets them back to false.
	/// </summary>
	public static bool isdie;
    public static bool isdie1;
    public static bool isdie2;
    public static bool isdie3;
    public static bool isdie4;
    public static bool isdie5;
    public static bool isdie6;
    public static bool isdie7;
    public static bool isdie8;
    public static bool isdie9;
    public static bool isdie10;
    public static bool isdie11;
    public static bool isdie12;
    public static bool isdie13;
    public static bool isdie14;
    public static bool isdie15;
    public static bool isdie16;
    public static bool isdie17;
    public static bool isdie18;
    public static bool isdie19;
    public static bool isdie20;
    public static bool isdie21;
    public static bool isdie22;
    public static bool isdie23;
    public static bool isdie24;
    public static bool isdie25;
    public static bool isdie26;
    public static bool isdie27;
    public static bool isdie28;
    public static bool isdie29;
    public static bool isdie30;
    public static bool isdie31;
    public static bool isdie32;
    public static bool isdie33;
    public static bool isdie34;
    public static bool isdie35;
    public static bool isdie36;
    public static bool isdie37;
    public static bool isdie38;
    public static bool isdie39;
    public static bool isdie40;
    public static bool isdie41;
    public static bool isdie42;
    public static bool isdie43;
    public static bool isdie44;
    /// <summary>
    /// Set by Shoot whenever the ray hits any collider.
    /// </summary>
    public static bool isfire;
	
	void Shoot()
	{
		//Shoot Mecanism
		if(CurrentWeapon.firearms)
		{
			// Example: with fireRate 0.1 and the last shot at 5.0, the next shot fires once
			// Time.time passes 5.1. Non-firearms never fire here.
			if(Time.time > CurrentWeapon.nextFireTime + CurrentWeapon.fireRate)
			{
				CurrentWeapon.bulletinMagasine--;
				// Recoil kick: SlideGUIandArms lerps the arms up and back and the HUD down toward
				// these values.
				ZsmoothVal = 10;
				AxeYPos = 0.040f;
				GUIPosY2 = GUIPosY2Max;
				AxeZPos = -0.1f;
				
				if(hit.collider)
				{
					isfire = true;
					// DontRequireReceiver lets colliders without a Hit method take the shot
					// without an error.
					hit.collider.SendMessage("Hit", CurrentWeapon.WeaponPower, SendMessageOptions.DontRequireReceiver);
					Instantiate(Sparkle, hit.point, Quaternion.identity);
				}
				//##################BloodEffect
				
				if(hit.collider)
				{
				// Tags enemy1 to enemy30 also spawn blood. Tags enemy31 to enemy44 only set their
				// flag.
				if(hit.collider.tag == "enemy1")
				{
					counterEnemy++;
					isdie1 = true;
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy2")
				{
					counterEnemy++;
					isdie2 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy3")
				{
					isdie3 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy4")
				{
					isdie4 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy5")
				{
					isdie5 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy6")
				{
					isdie6 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy7")
				{
					isdie7 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy8")
				{
					isdie8 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy9")
				{
					isdie9 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy10")
				{
					isdie10 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy11")
				{
					isdie11 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy12")
				{
					isdie12 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy13")
				{
					isdie13 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy14")
				{
					isdie14 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy15")
				{
					isdie15 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy16")
				{
					isdie16 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy17")
				{
					isdie17 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy18")
				{
					isdie18 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy19")
				{
					isdie19 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy20")
				{
					isdie20 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy21")
				{
					isdie21 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy22")
				{
					isdie22 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy23")
				{
					isdie23 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy24")
				{
					isdie24 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy25")
				{
					isdie25 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy26")
				{
					isdie26 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy27")
				{
					isdie27 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy28")
				{
					isdie28 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy29")
				{
					isdie29 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}
				if(hit.collider.tag == "enemy30")
				{
					isdie30 = true;
					
					Instantiate(blood, hit.point, Quaternion.identity);
				}

				if(hit.collider.tag == "enemy31")
				{
					isdie31 = true;
				}
				if(hit.collider.tag == "enemy32")
				{
					isdie32 = true;
				}
				if(hit.collider.tag == "enemy33")
				{
					isdie33 = true;
				}
				if(hit.collider.tag == "enemy34")
				{
					isdie34 = true;
				}
				if(hit.collider.tag == "enemy35")
				{
					isdie35 = true;
				}
				if(hit.collider.tag == "enemy36")
				{
					isdie36 = true;
				}
				if(hit.collider.tag == "enemy37")
				{
					isdie37 = true;
				}
				if(hit.collider.tag == "enemy38")
				{
					isdie38 = true;
				}
				if(hit.collider.tag == "enemy39")
				{
					isdie39 = true;
				}
				if(hit.collider.tag == "enemy40")
				{
					isdie40 = true;
				}
				if(hit.collider.tag == "enemy41")
				{
					isdie41 = true;
				}
				if(hit.collider.tag == "enemy42")
				{
					isdie42 = true;
				}
				if(hit.collider.tag == "enemy43")
				{
					isdie43 = true;
				}
				if(hit.collider.tag == "enemy44")
				{
					isdie44 = true;
				}
				}

				// The crosshair texture reflects how full the magazine is.
				UpdateGUI(GUIComponent.Bullet);
				if(CurrentWeapon.Muzzle)
				{
					CurrentWeapon.Muzzle.enabled = true;
				}
				audio.PlayOneShot(CurrentWeapon.shootSound);
				muzzleRotate+= 90;
				if(CurrentWeapon.Muzzle){CurrentWeapon.Muzzle.gameObject.transform.localRotation = Quaternion.AngleAxis(muzzleRotate,Vector3.forward);}
				// Stores the time of this shot. The check above adds fireRate to it.
				CurrentWeapon.nextFireTime = Time.time;
			}
			else
			{
				// Runs on frames between shots, so holding fire makes the muzzle flash flicker.
				if(CurrentWeapon.Muzzle)
				{
					CurrentWeapon.Muzzle.enabled = false;
				}
				GUIPosY2 = AxeYPos = 0;
				AxeZPos = 0;
				ZsmoothVal = 8;
				
			}
		}
	}
	
	IEnumerator Reload()
	{
		reload = true;
		Inclin = 7.5f;
		// Leftover magazine rounds go back to the reserve, and the magazine refills after 2
		// seconds. Example: clip 30, magazine 5, reserve 60 gives reserve 65, then magazine 30 and
		// reserve 35.
		if(CurrentWeapon.bulletinMagasine < CurrentWeapon.bulletperClip)
		{
			CurrentWeapon.bulletleft += (int)CurrentWeapon.bulletinMagasine;
			CurrentWeapon.bulletinMagasine = 0;
			if(CurrentWeapon.bulletleft > CurrentWeapon.bulletperClip)
			{
				yield return new WaitForSeconds(2);
				CurrentWeapon.bulletinMagasine = CurrentWeapon.bulletperClip;
				CurrentWeapon.bulletleft -= CurrentWeapon.bulletperClip;
			}
			else
			{
				yield return new WaitForSeconds(2);
				CurrentWeapon.bulletinMagasine = CurrentWeapon.bulletleft;
				CurrentWeapon.bulletleft = 0;
			}
			// A float, so a partial clip counts: 35/30 = 1.17, which UpdateGUI rounds up to
			// texture 2.
			CurrentWeapon.NbClip = (float)CurrentWeapon.bulletleft/CurrentWeapon.bulletperClip;
			UpdateGUI(GUIComponent.Clip);
		}
		// With a full magazine the steps above are skipped and only the flags and HUD refresh.
		reload = false;
		UpdateGUI(GUIComponent.Bullet);
		Inclin = 0;
	}
	

	
	/// <summary>
	/// Toggles between the first two weapons. The visible renderers swap later in
	/// OthersPlayerControl, once the arm tilt reaches 30 degrees.
	/// </summary>
	void WeaponButtonControl()
	{
		if(CurrentWeapon == WeaponList[0])
		{
			CurrentWeapon = WeaponList[1];
			BRILALINControl.HideCrossHair = true;//Hide CrossHair a runtime
			BRILALINControl.GUIObject.WeaponGUI = CurrentWeapon.WeaponBulletGUI[0];
		}
		else if(CurrentWeapon == WeaponList[1])
		{
			CurrentWeapon = WeaponList[0];
			BRILALINControl.HideCrossHair = false;
			UpdateGUI(GUIComponent.Clip);
		}
	}
	
	public void Hit(int power)
	{
		// Health must be above 1 to take damage and stops at 1, and TBHA blocks further hits
		// for TimeBeforeHitAgain seconds after one lands.
		if(Health>1 && TBHA==0)
		{
			// Example: Health 5 and power 3 give 2; power 10 is clamped to 1, and no further
			// damage lands at 1.
			Health -= power;
			if(Health<1){Health = 1;}
			UpdateGUI(GUIComponent.Health);
			TBHA = TimeBeforeHitAgain;
		}
	}
	
	
	void UpdateGUI(GUIComponent GUICpnt)
	{
		
		switch(GUICpnt)
		{
			case GUIComponent.Init:
				// Health-1 must stay within 0..LifeCounterGUI.Length-1; Hit keeps Health at 1 or
				// more.
				BRILALINControl.GUIObject.LifeGUI = BRILALINControl.LifeCounterGUI[Health-1];
								
				// The full crosshair texture is at index 10, so CrossHairGUI needs at least 11
				// entries.
				BRILALINControl.GUIObject.CrossHairGui = BRILALINControl.CrossHairGUI[10];
				BRILALINControl.GUIObject.WeaponGUI = CurrentWeapon.WeaponBulletGUI[Mathf.CeilToInt(CurrentWeapon.NbClip)];
				break;
			case GUIComponent.Health: BRILALINControl.GUIObject.LifeGUI = BRILALINControl.LifeCounterGUI[Health-1]; break;
			// Example: 15 of 30 rounds gives ceil(150/30) = 5; empty gives 0 and full gives 10.
			case GUIComponent.Bullet: BRILALINControl.GUIObject.CrossHairGui = BRILALINControl.CrossHairGUI[Mathf.CeilToInt((CurrentWeapon.bulletinMagasine*10)/CurrentWeapon.bulletperClip)]; break;
			case GUIComponent.Clip: 
					// Keeps the index from going negative.
					if(CurrentWeapon.NbClip<=0){CurrentWeapon.NbClip = 0;}
					BRILALINControl.GUIObject.WeaponGUI = CurrentWeapon.WeaponBulletGUI[Mathf.CeilToInt(CurrentWeapon.NbClip)];
					break;
		}
	}
	
	
	void SlideGUIandArms()
	{
		// Fast horizontal input beyond ±1.5 pushes the arms 0.02 sideways and shifts the HUD. They
		// recentre only when input is zero and the arms are near the centre.
		if(InputX < -1.5f)
		{
			if(AxeArms.localPosition.x > -0.02f)
			{
				AxeXPos = -0.02f;
				GUIPosX = -GUIPosXMax;
				
			}
		}
		else if(InputX > 1.5f)
		{
			if(AxeArms.localPosition.x < 0.02f)
			{
				AxeXPos = 0.02f;
				GUIPosX = GUIPosXMax;
			}
		}
		
		else if(InputX == 0 && (AxeArms.localPosition.x<=0.019f && AxeArms.localPosition.x>=-0.019f))
		{
			GUIPosX = AxeXPos = 0;
		}
		
		// Vertical sway uses a ±1 threshold and a 0.009 offset, with the HUD moving opposite to
		// the arms.
		if(InputY < -1f)
		{
			if(AxeArms.localPosition.y > -0.009f)
			{
				AxeYCoef = 0.009f;
				GUIPosY = GUIPosYMax;
			}
		}
		else if(InputY > 1f)
		{
			if(AxeArms.localPosition.y < 0.009f )
			{
				AxeYCoef = -0.009f;
				GUIPosY = -GUIPosYMax;
			}
		}
		
		else if(InputY == 0 && (AxeArms.localPosition.y>0.008f || AxeArms.localPosition.y<-0.008f))
		{
			GUIPosY = AxeYCoef = 0;
		}
		
		if(!BRILALINControl.AimPos)
		{
			// Eases the field of view back toward 42 only when it is below that, which undoes the
			// aim zoom.
			if(PlayerCam.camera.fieldOfView<42){PlayerCam.camera.fieldOfView = Mathf.Lerp(PlayerCam.camera.fieldOfView, 42, 0.1f);}
			// At 60 frames per second with ZsmoothVal 8, each frame closes about 13% of the gap.
			AxeArms.localPosition = Vector3.Lerp(AxeArms.localPosition, new Vector3(AxeXPos,AxeYPos+AxeYCoef,AxeZPos), Time.deltaTime*ZsmoothVal);
			BRILALINControl.HUDPosition = Vector2.Lerp(BRILALINControl.HUDPosition, new Vector2(GUIPosX,-GUIPosY2+GUIPosY), Time.deltaTime*4);
			AxeArms.localRotation = Quaternion.Slerp(AxeArms.localRotation, Quaternion.Euler(Inclin,0,0), .1f);
			RotateCoef = 1;
			// The crosshair comes back only for firearms, so it stays hidden after switching to a
			// non-firearm.
			if(BRILALINControl.HideCrossHair && CurrentWeapon.firearms){BRILALINControl.HideCrossHair = !BRILALINControl.HideCrossHair;}
		}
		else if(BRILALINControl.AimPos && !reload && CurrentWeapon.firearms)
		{
			if(PlayerCam.camera.fieldOfView>34){PlayerCam.camera.fieldOfView = Mathf.Lerp(PlayerCam.camera.fieldOfView, 34, 0.1f);}
			// Only half the z recoil is applied while aiming. Rotation speed is halved through
			// RotateCoef below.
			AxeArms.localPosition = Vector3.Lerp(AxeArms.localPosition, new Vector3(CurrentWeapon.AimPosition.x,AxeYPos + CurrentWeapon.AimPosition.y,AxeZPos/2+CurrentWeapon.AimPosition.z), Time.deltaTime*ZsmoothVal);
			BRILALINControl.HUDPosition = Vector2.Lerp(BRILALINControl.HUDPosition, Vector2.zero, Time.deltaTime*4);
			AxeArms.localRotation = Quaternion.Slerp(AxeArms.localRotation, Quaternion.Euler(CurrentWeapon.AimAngle,0,0), .1f);
			RotateCoef = 0.5f;
			if(!BRILALINControl.HideCrossHair){BRILALINControl.HideCrossHair = !BRILALINControl.HideCrossHair;}
		}
	}
	
	
	//COLLIDER PART
	
	void OnTriggerEnter(Collider Obj)
	{
		// Adds 10 health, capped at MaxHealth: Health 3 with MaxHealth 5 gives 5. The pickup is
		// then destroyed.
		if(Obj.tag == "HealthUp")
		{
			int tmpHealth = Health+10;
			if(tmpHealth>MaxHealth)
			{
				Health = (int)Mathf.Round(MaxHealth);
			}
			else
			{
				Health = tmpHealth;
			}
			
			UpdateGUI(GUIComponent.Health);
			Destroy(Obj.gameObject);
		}
		else if(Obj.tag == "BulletUp" && Mathf.CeilToInt(CurrentWeapon.NbClip) < CurrentWeapon.MaxNbrClip)
		{
			CurrentWeapon.NbClip ++;
			// Raises the reserve by one clip along with NbClip, keeping NbClip equal to
			// bulletleft/bulletperClip.
			CurrentWeapon.bulletleft += CurrentWeapon.bulletperClip;
			UpdateGUI(GUIComponent.Clip);
			Destroy(Obj.gameObject);
		}
	}
	
}
