/*
 * Deactivates the corpse and sets the player's Lough mouth sprite.
 */
using UnityEngine;

public class delete : MonoBehaviour,ICaller
{
    public void Call(AudioSource audio)
    {
        GameControl.inst.HideCorpse();
        GameControl.inst.player.face.ChangeEmotion(Emotion.Lough);
    }
}
