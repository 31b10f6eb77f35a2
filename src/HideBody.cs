/*
 * Walks both the player and the corpse to the bed, reactivates the corpse and sets the player's
 * Wow mouth.
 */
using UnityEngine;

public class HideBody : MonoBehaviour, ICaller
{
    public void Call(AudioSource audio)
    {
        GameControl.inst.player.Move(Location.Bed);
        GameControl.inst.corpse.Move(Location.Bed);
        GameControl.inst.ShowCorpse();
        GameControl.inst.player.face.ChangeEmotion(Emotion.Wow);

    }
}
