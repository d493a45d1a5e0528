/*
 * Each frame checks the per-soldier static flag. On the frame it is raised, the soldier's firing
 * and idle clips stop, the fall plays, the patrol and hit scripts are disabled, a coroutine
 * schedules removal and the flag is reset. The death sound is guarded by checkaudio, so one
 * trigger plays it once.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Death handler keyed to BRILALINFps.isdie37: disables the soldier's behaviours, plays the fall,
/// then destroys the object.
/// </summary>
public class status37 : MonoBehaviour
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

        if (BRILALINFps.isdie37)
        {
            gameObject.animation.Stop("Fire_standing");
            gameObject.animation.Stop("IDLE");
            animation.Play("Daying_on_back", PlayMode.StopSameLayer);
            patrolBehaviour.enabled = false;
            marine.enabled = false;
            activHit.enabled = false;
            StartCoroutine(stops());
            // Because the static flag is reset here, another script must raise it again to rerun
            // this block.
            BRILALINFps.isdie37 = false;
            if (checkaudio)
            {
                PlayAudioClip(zombieAttack1, this.transform.position, 1.0f);
                checkaudio = false;
                // Invoke looks up SoliderHitPlayer by name and calls it 2 s later to re-arm
                // checkaudio.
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
        // With minDistance 20, the sound keeps full volume within 20 units of the soldier before
        // falloff starts.
        source.minDistance = 20;

        source.Play();
        Destroy(newGO, clip.length);

        audio.PlayOneShot(clip, 2f);
    }
}
