/*
 * Update checks the static flag each frame. On a raise it stops the animations and behaviours,
 * starts stops() and clears the flag; while checkaudio is true it also plays the sound and scores.
 * stops() destroys the object about 1.21 s later.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Death handler for BRILALINFps.isdie5; this type also adds a point to GamePlay.score.
/// </summary>
public class status5 : MonoBehaviour
{
	public PatrolBehavior patrolBehaviour;
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown activHit;
	public GameObject model;
    public AudioClip zombieAttack1;
    public bool checkaudio = true;
	
	void Start () {	}
	
	void Update () {
        
		if(BRILALINFps.isdie5){
			gameObject.animation.Stop("Fire_standing");
			gameObject.animation.Stop("IDLE");
			animation.Play("Daying_on_back",PlayMode.StopSameLayer);
			patrolBehaviour.enabled=false;
			marine.enabled=false;
			activHit.enabled=false;	
			StartCoroutine(stops());
			BRILALINFps.isdie5=false;
            if (checkaudio)
            {
                PlayAudioClip(zombieAttack1, this.transform.position, 1.0f);
                // Scoring sits inside the checkaudio guard, so a trigger while checkaudio is false
                // adds no point.
                GamePlay.score++;
                checkaudio = false;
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
        // A new GameObject lets the sound outlive the soldier, which stops() destroys before a
        // long clip would end.
        AudioSource source = newGO.AddComponent<AudioSource>();
        source.clip = clip;
        source.volume = volume;
        source.minDistance = 20;

        source.Play();
        Destroy(newGO, clip.length);

        audio.PlayOneShot(clip, 2f);
    }
}
