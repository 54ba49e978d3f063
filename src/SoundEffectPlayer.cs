/*
 * Plays the clip at a given index of music through one source.
 */
using UnityEngine;

public class SoundEffectPlayer : MonoBehaviour
{
    public AudioClip[] music;
    public AudioSource player;
    public void playMusic(int index)
    {
        player.clip = music[index];
        player.Play();
    }
}
