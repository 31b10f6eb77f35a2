/*
 * Sets the player's Smile mouth sprite as this step's only effect.
 */
using UnityEngine;

public class SMile : MonoBehaviour, ICaller
{
    public void Call(AudioSource audio)
    {
        GameControl.inst.player.face.ChangeEmotion(Emotion.Smile);
    }
}
