/*
 * Plays the AudioSource on this same GameObject, which must have one attached.
 */
using UnityEngine;

public class AudioPlay : MonoBehaviour {

    public void AudioPlaying()
    {
        GetComponent<AudioSource>().Play();
    }
}
