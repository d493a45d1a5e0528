/*
 * Update calls the empty istrue method once per frame; nothing else runs.
 */
using UnityEngine;
public class ShowPlayerHealth : MonoBehaviour
{
	void Start()
	{
	}





	void Update ()
	{
		istrue ();
	}

	void istrue ()
	{
	}
}
