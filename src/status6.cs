/*
 * Once BRILALINFps.isdie6 goes true, a single Update pass stops the firing and idle animations,
 * plays the fall, disables the three behaviours, starts stops() and resets the flag. The guarded
 * sound branch then plays the clip, adds a point and schedules SoliderHitPlayer.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Plays the death sequence for BRILALINFps.isdie6 and adds to GamePlay.score.
/// </summary>
public class status6 : MonoBehaviour
{
	public PatrolBehavior patrolBehaviour;
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown activHit;
	public GameObject model;
    public AudioClip zombieAttack1;
    public bool checkaudio = true;
	
	void Start () {	}
	
	void Update () {
        
		if(BRILALINFps.isdie6){
			gameObject.animation.Stop("Fire_standing");
			gameObject.animation.Stop("IDLE");
			animation.Play("Daying_on_back",PlayMode.StopSameLayer);
			patrolBehaviour.enabled=false;
			marine.enabled=false;
			activHit.enabled=false;	
			StartCoroutine(stops());
			BRILALINFps.isdie6=false;
            if (checkaudio)
            {
                PlayAudioClip(zombieAttack1, this.transform.position, 1.0f);
                // Adds one point for each trigger that passes the checkaudio guard.
                GamePlay.score++;
                checkaudio = false;
                Invoke("SoliderHitPlayer", 2);
            }
		}
	}
	
	IEnumerator stops()
	{
		// The 1.2 s and 0.009 s waits put removal about 1.21 s after the trigger.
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
        // The temporary source object is destroyed once clip.length seconds have passed.
        Destroy(newGO, clip.length);

        audio.PlayOneShot(clip, 2f);
    }
}
