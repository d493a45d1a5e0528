using UnityEngine;

public class TankMover : MonoBehaviour
{	
	public float Speed = 20;
	public float TurnSpeed = 100;
	
	
	public bool rotation;
	public MPJoystick myJoystick;
	public FPSController fpsController;
	public FPSInputController fpsInput;
	

	
	public bool gui;
	// Use this for initialization
	void Start (){
	}
	
	// Update is called once per frame
	void LateUpdate ()
	{
		// Runs after Update has moved the tank, so height is snapped to the terrain every frame.
		// SampleHeight is relative to the terrain's own position, so that height is added.
		transform.position = new Vector3(transform.position.x, Terrain.activeTerrain.SampleHeight(transform.position) + Terrain.activeTerrain.transform.position.y, transform.position.z);
		
	}
	void Update()
	{
		rotation = false;
		
		// Keyboard axes are used only in the editor; builds drive forward and back from the
		// joystick's y with no turning.
		if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform ==RuntimePlatform.OSXEditor )
		{
			//Rotate
			transform.Rotate( new Vector3( 0, Input.GetAxis("Horizontal") * TurnSpeed * Time.deltaTime,0 ) );
			//Move
			transform.position += transform.forward * Input.GetAxis("Vertical") * Speed * Time.deltaTime;
		}
		else
		{
			transform.position += transform.forward * myJoystick.position.y * Speed * Time.deltaTime;
		}
		
		

		}
	
}
