/*
 * Puts a copy of the heart in the player's hand, sets the Lough mouth and walks the player to the
 * middle waypoint.
 */
using UnityEngine;

public class PickUpHomie : MonoBehaviour, ICaller
{
    [SerializeField] private GameObject heart;
    public void Call(AudioSource audio)
    {
        GameControl.inst.player.Hold(heart);
        GameControl.inst.player.face.ChangeEmotion(Emotion.Lough);
        GameControl.inst.player.Move(Location.Middle);

        //sounds
        if (!audio.isPlaying)
        {
            // The clip is looked up by name in a Resources folder on every call and plays only
            // when the source is idle.
            AudioClip clip = Resources.Load("yo") as AudioClip;
            audio.PlayOneShot(clip);
        }
    }
}
