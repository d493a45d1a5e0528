/*
 * Plays a fixed run of zombie attack clips once, from where this object stands. Start launches the
 * waits coroutine, which steps through the clip fields in a set order with 20-second waits and
 * hands each clip to PlayAudioClip. Each PlayAudioClip call sounds the clip twice: once from a new
 * temporary object left at this object's position and once as a one-shot on this object's own
 * AudioSource. Nothing restarts the run, and Update does nothing.
 */
using UnityEngine;
using System.Collections;

public class soundss : MonoBehaviour
{

    /// <summary>
    /// Each clip is set in the Inspector. If a clip is unset, clip.length throws in PlayAudioClip,
    /// which ends the waits coroutine, so no later clip plays.
    /// </summary>
    public AudioClip zombieAttack1;
    public AudioClip zombieAttack2;
    public AudioClip zombieAttack3;
    public AudioClip zombieAttack4;
    public AudioClip zombieAttack5;
    public AudioClip zombieAttack6;
    public AudioClip zombieAttack7;
    public AudioClip zombieAttack8;
    public AudioClip zombieAttack9;
    public AudioClip zombieAttack10;
    public AudioClip zombieAttack11;
    public AudioClip zombieAttack12;
    public AudioClip zombieAttack13;
    public AudioClip zombieAttack14;
    public AudioClip zombieAttack15;
    public AudioClip zombieAttack16;
    public AudioClip zombieAttack17;
    public AudioClip zombieAttack18;
    public AudioClip zombieAttack19;
    public AudioClip zombieAttack20;
    public AudioClip zombieAttack21;
    public AudioClip zombieAttack22;
    public AudioClip zombieAttack23;

    // Use this for initialization
    void Start()
    {
        // Start runs once per component, so the sequence plays once. Unity stops the coroutine if
        // this object is deactivated or destroyed, and it does not resume on reactivation.
        StartCoroutine(waits());
    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Plays the clip twice: from a new object at position and through this object's AudioSource.
    /// </summary>
    void PlayAudioClip(AudioClip clip, Vector3 position, float volume)
    {
        // The new object is destroyed once its clip has played.
        GameObject oneShotGameObject = new GameObject("One shot audio");

        // The temporary object has no parent, so it stays where this object was at the call and
        // does not follow it.
        oneShotGameObject.transform.position = position;
        AudioSource oneShotAudio = oneShotGameObject.AddComponent<AudioSource>();

        oneShotAudio.clip = clip;
        oneShotAudio.volume = volume;
        // Listeners within 20 units hear the clip at full volume.
        oneShotAudio.minDistance = 20;
        oneShotAudio.Play();
        Destroy(oneShotGameObject, clip.length);

        // Needs an AudioSource on this object; 2.0 scales the clip to double volume.
        audio.PlayOneShot(clip, 2.0f);
    }
    /// <summary>
    /// Plays clips in order, 20 seconds apart, then ends without looping: 24 plays and 23 waits, so
    /// the last clip starts 460 seconds after Start.
    /// </summary>
    IEnumerator waits()
    {
        PlayAudioClip(zombieAttack1, transform.position, 1.0f);
        // WaitForSeconds counts scaled time, so with Time.timeScale at 0 the sequence halts until
        // time runs again.
        yield return new WaitForSeconds(20.0f);
        PlayAudioClip(zombieAttack2, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        PlayAudioClip(zombieAttack3, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        PlayAudioClip(zombieAttack4, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        PlayAudioClip(zombieAttack5, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        PlayAudioClip(zombieAttack6, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        // zombieAttack6 is played twice in a row.
        PlayAudioClip(zombieAttack6, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        // Because zombieAttack6 repeats, each clip from here on starts 20 × k seconds after Start,
        // where k is its number: zombieAttack10 starts at 200 seconds. The clips before the repeat
        // start at 20 × (k − 1).
        PlayAudioClip(zombieAttack7, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        PlayAudioClip(zombieAttack8, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        PlayAudioClip(zombieAttack9, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        PlayAudioClip(zombieAttack10, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        PlayAudioClip(zombieAttack11, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        PlayAudioClip(zombieAttack12, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        PlayAudioClip(zombieAttack13, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        PlayAudioClip(zombieAttack14, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        PlayAudioClip(zombieAttack15, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        PlayAudioClip(zombieAttack16, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        PlayAudioClip(zombieAttack17, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        PlayAudioClip(zombieAttack18, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        PlayAudioClip(zombieAttack19, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        PlayAudioClip(zombieAttack20, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        PlayAudioClip(zombieAttack21, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        PlayAudioClip(zombieAttack22, transform.position, 1.0f);
        yield return new WaitForSeconds(20.0f);
        // No wait follows the last play, so the coroutine ends right after starting
        // zombieAttack23. Its temporary object lasts for that clip's length.
        PlayAudioClip(zombieAttack23, transform.position, 1.0f);
    }
}
