/*
 * Walks the player to the cat waypoint and sets the Wow mouth.
 */
using UnityEngine;

public class gotocat : MonoBehaviour, ICaller
{
    public void Call(AudioSource audio)
    {
        GameControl.inst.player.Move(Location.Cat);
        GameControl.inst.player.face.ChangeEmotion(Emotion.Wow);
    }
}
