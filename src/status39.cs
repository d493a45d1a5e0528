/*
 * Turns a raised static flag into a one-time death. Update disables movement and hit handling,
 * swaps the animations to the fall, starts stops() and lowers the flag in the same frame. stops()
 * then waits about 1.21 s in two steps before destroying the object.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Plays the death sequence for the soldier bound to BRILALINFps.isdie39, then removes it.
/// </summary>
public class status39 : MonoBehaviour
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

        if (BRILALINFps.isdie39)
        {
            gameObject.animation.Stop("Fire_standing");
            gameObject.animation.Stop("IDLE");
            animation.Play("Daying_on_back", PlayMode.StopSameLayer);
            patrolBehaviour.enabled = false;
            marine.enabled = false;
            activHit.enabled = false;
            StartCoroutine(stops());
            // Without this reset, every following Update would start another stops() coroutine.
            BRILALINFps.isdie39 = false;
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
        // The temporary GameObject carries the source so the sound plays at the death position;
        // Destroy with clip.length removes it once the clip ends.
        AudioSource source = newGO.AddComponent<AudioSource>();
        source.clip = clip;
        source.volume = volume;
        source.minDistance = 20;

        source.Play();
        Destroy(newGO, clip.length);

        audio.PlayOneShot(clip, 2f);
    }
}
