using UnityEngine;

public class PlayAudio : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Starts this object's AudioSource once; one must be attached.
		audio.Play();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
