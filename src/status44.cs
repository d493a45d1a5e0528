/*
 * Polls a static flag once per frame. On the frame it is true, the animations switch to the fall,
 * the patrol and hit behaviours are disabled, stops() begins its timed removal and the flag is
 * reset. If checkaudio is also true, the death sound plays and a 2 s Invoke is queued to set
 * checkaudio back.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Death handler keyed to BRILALINFps.isdie44; plays the fall and removes the soldier.
/// </summary>
public class status44 : MonoBehaviour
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

        if (BRILALINFps.isdie44)
        {
            gameObject.animation.Stop("Fire_standing");
            gameObject.animation.Stop("IDLE");
            animation.Play("Daying_on_back", PlayMode.StopSameLayer);
            patrolBehaviour.enabled = false;
            marine.enabled = false;
            activHit.enabled = false;
            StartCoroutine(stops());
            BRILALINFps.isdie44 = false;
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
        // The fall clip gets 1.2 s before it is stopped; the short 0.009 s wait then comes before
        // Destroy.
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

        // The clip also plays on this object's own AudioSource at volume scale 2.
        audio.PlayOneShot(clip, 2f);
    }
}
