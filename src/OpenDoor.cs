/*
 * Walks the cop to the near-door waypoint, sets the player's Smile mouth and plays a clip unless
 * the source is already playing.
 */
using UnityEngine;

public class OpenDoor : MonoBehaviour, ICaller
{
    public void Call(AudioSource audio)
    {
        GameControl.inst.cop.Move(Location.NearDoor);
        GameControl.inst.player.face.ChangeEmotion(Emotion.Smile);

        //sounds
        if(!audio.isPlaying) { 
        AudioClip clip = Resources.Load("gruntAgr") as AudioClip;
        audio.PlayOneShot(clip);
        }
    }
}
