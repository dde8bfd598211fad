/*
 * Each public method plays one of two AudioSources, for menu buttons to call.
 */
using UnityEngine;

/// <summary>
/// The menu's button sounds.
/// </summary>
public class AudioOneShot : MonoBehaviour
{
    public AudioSource BoomSound;
    public AudioSource SwipeSound;

    public void PlayBoomSound()
    {
        // Calling Play again restarts a sound that is still playing.
        BoomSound.Play();
    }

    public void PlaySwipeSound()
    {
        SwipeSound.Play();
    }
}
