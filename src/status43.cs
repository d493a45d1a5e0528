/*
 * Each frame, when the static isdie43 flag is set, the soldier's idle and firing animations give
 * way to the fall. Its patrol, marine and hit scripts are switched off, and stops() is started
 * before the flag is cleared. A separate GameObject plays the death sound at the soldier's
 * position and is destroyed after the clip's length.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Handles the death of the soldier tied to BRILALINFps.isdie43.
/// </summary>
public class status43 : MonoBehaviour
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

        if (BRILALINFps.isdie43)
        {
            gameObject.animation.Stop("Fire_standing");
            gameObject.animation.Stop("IDLE");
            animation.Play("Daying_on_back", PlayMode.StopSameLayer);
            patrolBehaviour.enabled = false;
            marine.enabled = false;
            activHit.enabled = false;
            StartCoroutine(stops());
            // The flag is cleared only after stops() is started, so each raise starts exactly one
            // removal coroutine.
            BRILALINFps.isdie43 = false;
            if (checkaudio)
            {
                PlayAudioClip(zombieAttack1, this.transform.position, 1.0f);
                checkaudio = false;
                Invoke("SoliderHitPlayer", 2);
            }

        }
    }

    IEnumerator stops()
    {
        // Two waits, 1.2 s then 0.009 s, put Destroy about 1.21 s after the trigger.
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
