/*
 * Switches the player's mouth to the sad sprite as this step's only effect.
 */
using UnityEngine;

public class Cry : MonoBehaviour, ICaller
{
    public void Call(AudioSource audio)
    {
        GameControl.inst.player.face.ChangeEmotion(Emotion.Sad);
    }
}
