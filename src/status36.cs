/*
 * Polls a static flag each frame; when it is set, it stops the firing and idle clips, plays the
 * fall, disables the patrol and hit behaviours, starts the timed removal, clears the flag and
 * plays the death sound once. PlayAudioClip creates a temporary positioned sound source that
 * destroys itself after the clip's length.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Waits for BRILALINFps.isdie36, then plays the fall and removes this soldier about 1.21 s later.
/// </summary>
public class status36 : MonoBehaviour
{
	public PatrolBehavior patrolBehaviour;
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown activHit;
	public GameObject model;
    public AudioClip zombieAttack1;
    public bool checkaudio = true;
	void Start () {	}
	
	void Update () {
        
		if(BRILALINFps.isdie36){
			gameObject.animation.Stop("Fire_standing");
			gameObject.animation.Stop("IDLE");
			animation.Play("Daying_on_back",PlayMode.StopSameLayer);
			patrolBehaviour.enabled=false;
			marine.enabled=false;
			activHit.enabled=false;	
			StartCoroutine(stops());
			// Clearing the shared flag in the same frame keeps the sequence from restarting on the
			// next Update.
			BRILALINFps.isdie36=false;
            if(checkaudio)
            {
                PlayAudioClip(zombieAttack1, this.transform.position, 1.0f);
                checkaudio = false;
                Invoke("SoliderHitPlayer", 2);
            }
            
		}
	}
	
	IEnumerator stops()
	{
		// The total delay before removal is 1.2 + 0.009 = about 1.21 s, rounded up to frame
		// boundaries.
		yield return new WaitForSeconds(1.2f);
		gameObject.animation.Stop("Daying_on_back");
		yield return new WaitForSeconds(0.009f);
		Destroy(gameObject);
	}
    void SoliderHitPlayer()
    {
        checkaudio = true;
        print("invoke called");     
    }

    private void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
    {

        GameObject newGO = new GameObject("One shot audio");
        newGO.transform.position = position;
        AudioSource source = newGO.AddComponent<AudioSource>();
        source.clip = clip;
        source.volume = volume;
        source.minDistance = 20;

        source.Play();
        Destroy(newGO, clip.length);

        audio.PlayOneShot(clip, 2f);
    }
}
