// Stand-in for the AS_ActionCamera camera asset: only the two targets that Status2 and Status3 read and set.
using UnityEngine;

public class AS_ActionCamera : MonoBehaviour
{
	public GameObject ObjectTargetRoot;
	public GameObject ObjectTarget;
}
