/*
 * Watches BRILALINFps.isdie4. When the flag is raised, it stops the soldier's animations and
 * behaviours, plays the fall and the death sound, adds one to GamePlay.score and schedules
 * destruction. A static counter shared by every status4 instance counts finished removals.
 */
using UnityEngine;
using System.Collections;

public class status4 : MonoBehaviour
{
	public PatrolBehavior patrolBehaviour;
	public MarineTroopHitDownToRun marine;
	public ActivationCodeHitDown activHit;
	public GameObject model;
    public AudioClip zombieAttack1;
    public bool checkaudio = true;
    /// <summary>
    /// Incremented in stops() after Destroy is requested; the coroutine still reaches that line
    /// because Destroy takes effect at the end of the frame.
    /// </summary>
    public static int counter = 0;
	
	void Start () {	}
	
	void Update () {
        
		if(BRILALINFps.isdie4){
			gameObject.animation.Stop("Fire_standing");
			gameObject.animation.Stop("IDLE");
			animation.Play("Daying_on_back",PlayMode.StopSameLayer);
			patrolBehaviour.enabled=false;
			marine.enabled=false;
			activHit.enabled=false;	
			StartCoroutine(stops());
			BRILALINFps.isdie4=false;
            if(checkaudio)
            {
                PlayAudioClip(zombieAttack1, this.transform.position, 1.0f);
                // The score rises only when checkaudio is true, together with the sound, so a
                // guarded trigger adds nothing.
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
        counter++;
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
