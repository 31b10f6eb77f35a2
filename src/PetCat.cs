/*
 * Sets the player's Smile mouth, walks the player to the cat and plays a Resources clip unless the
 * source is already playing.
 */
using UnityEngine;

public class PetCat : MonoBehaviour, ICaller
{
    public void Call(AudioSource audio)
    {
        GameControl.inst.player.face.ChangeEmotion(Emotion.Smile);
        GameControl.inst.player.Move(Location.Cat);

        //sound
        if (!audio.isPlaying)
        {
            AudioClip clip = Resources.Load("meow") as AudioClip;
            audio.PlayOneShot(clip);
        }
    }
}
