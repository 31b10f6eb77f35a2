/*
 * Sets the player's sad mouth and rotates the player onto its side.
 */
using UnityEngine;

public class Die : MonoBehaviour, ICaller
{
    public void Call(AudioSource audio)
    {
        GameControl.inst.player.face.ChangeEmotion(Emotion.Sad);
        GameControl.inst.player.Die();
    }
}
