/*
 * Polls the static flag BRILALINFps.isdie42 every frame. When it is raised, Update swaps the
 * soldier's animations for the fall, disables its three behaviours, starts stops() and clears the
 * flag. If the per-instance checkaudio gate is open, it also plays the death sound, closes the
 * gate and schedules SoliderHitPlayer to reopen it.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Runs the death sequence once each time BRILALINFps.isdie42 is raised.
/// </summary>
public class status42 : MonoBehaviour
{
    public PatrolBehavior patrolBehaviour;
    public MarineTroopHitDownToRun marine;
    public ActivationCodeHitDown activHit;
    public GameObject model;
    public AudioClip zombieAttack1;
    public bool checkaudio = true;
    void Start() { }

    void Update()
    {

        if (BRILALINFps.isdie42)
        {
            gameObject.animation.Stop("Fire_standing");
            gameObject.animation.Stop("IDLE");
            animation.Play("Daying_on_back", PlayMode.StopSameLayer);
            patrolBehaviour.enabled = false;
            marine.enabled = false;
            activHit.enabled = false;
            StartCoroutine(stops());
            BRILALINFps.isdie42 = false;
            if (checkaudio)
            {
                PlayAudioClip(zombieAttack1, this.transform.position, 1.0f);
                checkaudio = false;
                // Invoke finds the method by its name string, so renaming SoliderHitPlayer means
                // changing this string too.
                Invoke("SoliderHitPlayer", 2);
            }
            
        }
    }

    /// <summary>
    /// Runs as a coroutine so the fall plays out over several frames; the object is removed 1.2 s
    /// plus one short wait after the trigger.
    /// </summary>
    IEnumerator stops()
    {
        yield return new WaitForSeconds(1.2f);
        gameObject.animation.Stop("Daying_on_back");
        yield return new WaitForSeconds(0.009f);
        Destroy(gameObject);
    }
    /// <summary>
    /// Scheduled 2 s after a death sound; reopens the checkaudio gate.
    /// </summary>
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
        // Listeners within 20 units hear the spawned copy at full volume; falloff starts beyond
        // that.
        source.minDistance = 20;

        source.Play();
        // Removes the temporary object once the clip has had time to finish; for example, a 1.5 s
        // clip's object is destroyed 1.5 s after it starts.
        Destroy(newGO, clip.length);

        audio.PlayOneShot(clip, 2f);
    }
}
