/*
 * Sets the Lough mouth, deactivates the corpse and walks the player behind the door.
 */
using UnityEngine;

public class ThrowAway : MonoBehaviour, ICaller
{
    public void Call(AudioSource audio)
    {
        GameControl.inst.player.face.ChangeEmotion(Emotion.Lough);
        GameControl.inst.HideCorpse();
        GameControl.inst.player.Move(Location.BehindDoor);
    }
}
