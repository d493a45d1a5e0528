/*
 * Polls BRILALINFps.isdie38 in Update and, when it is true, moves the soldier from active to
 * dying. The standing-fire and idle animations are stopped, the fall is started with
 * PlayMode.StopSameLayer, the three behaviour components are disabled, and stops() is started.
 * PlayAudioClip then spawns a throwaway GameObject carrying an AudioSource at the soldier's
 * position.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Reacts to BRILALINFps.isdie38; each raise of the flag runs the death sequence once.
/// </summary>
public class status38 : MonoBehaviour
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

        if (BRILALINFps.isdie38)
        {
            gameObject.animation.Stop("Fire_standing");
            gameObject.animation.Stop("IDLE");
            animation.Play("Daying_on_back", PlayMode.StopSameLayer);
            patrolBehaviour.enabled = false;
            marine.enabled = false;
            activHit.enabled = false;
            StartCoroutine(stops());
            BRILALINFps.isdie38 = false;
            if (checkaudio)
            {
                PlayAudioClip(zombieAttack1, this.transform.position, 1.0f);
                checkaudio = false;
                Invoke("SoliderHitPlayer", 2);
            }
        }
    }

    /// <summary>
    /// Waits 1.2 s, halts the fall clip, waits 0.009 s more, then destroys the soldier, so removal
    /// comes about 1.21 s after the trigger.
    /// </summary>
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

        // Also plays the clip through this object's own AudioSource at volume scale 2.
        audio.PlayOneShot(clip, 2f);
    }
}
