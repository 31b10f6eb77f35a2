/*
 * Walks the player and the cat to the bed and sets the player's sad mouth.
 */
using UnityEngine;

public class Sleep : MonoBehaviour, ICaller
{
    public void Call(AudioSource audio)
    {
        GameControl.inst.player.Move(Location.Bed);
        GameControl.inst.cat.Move(Location.Bed);
        GameControl.inst.player.face.ChangeEmotion(Emotion.Sad);
    }
}
