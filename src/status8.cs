/*
 * Polls the static flag BRILALINFps.isdie8 each frame. When it is raised, Update plays the fall,
 * disables the soldier's three behaviours and starts stops(), which destroys the object about 1.21
 * s later. While the per-instance checkaudio gate is open, it also plays the death sound, adds one
 * to GamePlay.score and closes the gate until SoliderHitPlayer reopens it 2 s later.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Death handler for BRILALINFps.isdie8; also raises GamePlay.score.
/// </summary>
public class status8 : MonoBehaviour
{
	public PatrolBehavior patrolBehaviour;
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown activHit;
	public GameObject model;
    public AudioClip zombieAttack1;
    public bool checkaudio = true;
	
	void Start () {	}
	
	void Update () {
        
		if(BRILALINFps.isdie8){
			gameObject.animation.Stop("Fire_standing");
			gameObject.animation.Stop("IDLE");
			animation.Play("Daying_on_back",PlayMode.StopSameLayer);
			patrolBehaviour.enabled=false;
			marine.enabled=false;
			activHit.enabled=false;	
			StartCoroutine(stops());
			// Whichever instance sees the static flag first in a frame clears it for the rest.
			BRILALINFps.isdie8=false;
            if (checkaudio)
            {
                PlayAudioClip(zombieAttack1, this.transform.position, 1.0f);
                // Inside the gate, so a trigger that arrives while checkaudio is false adds no
                // point.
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

        // The sound object stands alone at the soldier's position, so this copy of the sound keeps
        // playing after stops() destroys the soldier.
        GameObject newGO = new GameObject("One shot audio");
        newGO.transform.position = position;
        AudioSource source = newGO.AddComponent<AudioSource>();
        source.clip = clip;
        source.volume = volume;
        source.minDistance = 20;

        source.Play();
        Destroy(newGO, clip.length);

        // Needs an AudioSource on this object; 2 scales that source's volume.
        audio.PlayOneShot(clip, 2f);
    }
}
