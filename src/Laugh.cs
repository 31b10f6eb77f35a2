/*
 * Sets the player's Lough mouth sprite as this step's only effect.
 */
using UnityEngine;

public class Laugh : MonoBehaviour, ICaller
{
    public void Call(AudioSource audio)
    {
        GameControl.inst.player.face.ChangeEmotion(Emotion.Lough);
    }
}
