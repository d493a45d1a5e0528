/*
 * Update polls BRILALINFps.isdie41 and, on the frame it is true, runs the whole death transition
 * at once; everything after that is driven by timers. stops() handles removal, PlayAudioClip
 * handles the positioned sound, and SoliderHitPlayer re-arms checkaudio through Invoke.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Death handler for BRILALINFps.isdie41: stops the soldier's behaviours and animations, then
/// destroys it.
/// </summary>
public class status41 : MonoBehaviour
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

        if (BRILALINFps.isdie41)
        {
            gameObject.animation.Stop("Fire_standing");
            gameObject.animation.Stop("IDLE");
            // StopSameLayer stops any other clips on the fall's layer, in addition to the two
            // explicit Stop calls above.
            animation.Play("Daying_on_back", PlayMode.StopSameLayer);
            patrolBehaviour.enabled = false;
            marine.enabled = false;
            activHit.enabled = false;
            StartCoroutine(stops());
            BRILALINFps.isdie41 = false;
            if (checkaudio)
            {
                PlayAudioClip(zombieAttack1, this.transform.position, 1.0f);
                checkaudio = false;
                // checkaudio stays false until SoliderHitPlayer runs, so a repeat trigger in that
                // window plays no sound.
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
        // Within 20 units, the sound plays at full volume before distance falloff begins.
        source.minDistance = 20;

        source.Play();
        Destroy(newGO, clip.length);

        audio.PlayOneShot(clip, 2f);
    }
}
