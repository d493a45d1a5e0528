/*
 * Drives the soldier's death from a static flag. Update does the immediate work in the frame the
 * flag is seen, stops() spreads removal over two waits, and PlayAudioClip spawns a positioned
 * sound object that cleans itself up.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Handles BRILALINFps.isdie7: plays the fall and sound, scores a point, then destroys the soldier.
/// </summary>
public class status7 : MonoBehaviour
{
	public PatrolBehavior patrolBehaviour;
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown activHit;
	public GameObject model;
    public AudioClip zombieAttack1;
    public bool checkaudio = true;
	
	void Start () {	}
	
	void Update () {
        
		if(BRILALINFps.isdie7){
			gameObject.animation.Stop("Fire_standing");
			gameObject.animation.Stop("IDLE");
			animation.Play("Daying_on_back",PlayMode.StopSameLayer);
			patrolBehaviour.enabled=false;
			marine.enabled=false;
			activHit.enabled=false;	
			StartCoroutine(stops());
			// Clearing the flag after starting stops() makes each raise start one coroutine.
			BRILALINFps.isdie7=false;
			if (checkaudio)
            {
				PlayAudioClip(zombieAttack1, this.transform.position, 1.0f);
                GamePlay.score++;
                checkaudio = false;
                // SoliderHitPlayer is called by name 2 s later and sets checkaudio back to true.
                Invoke("SoliderHitPlayer", 2);
            }
		}
	}
	
	IEnumerator stops()
	{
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

        // The clip is played a second time on this object's own AudioSource at volume scale 2.
        audio.PlayOneShot(clip, 2f);
    }
}
