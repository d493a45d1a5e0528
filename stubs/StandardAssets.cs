// Stand-ins for Unity's standard-asset components FPSController and FPSInputController, which the game only
// holds as fields (TankMover).
using UnityEngine;

public class FPSController : MonoBehaviour { }

public class FPSInputController : MonoBehaviour { }
