/*
 * Sets the player's Wow mouth sprite as this step's only effect.
 */
using UnityEngine;

public class Wow : MonoBehaviour, ICaller
{
    public void Call(AudioSource audio)
    {
        GameControl.inst.player.face.ChangeEmotion(Emotion.Wow);
    }
}
