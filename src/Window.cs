/*
 * Walks the player to the window waypoint and sets the sad mouth.
 */
using UnityEngine;

public class Window : MonoBehaviour, ICaller
{
    public void Call(AudioSource audio)
    {
        GameControl.inst.player.Move(Location.Window);
        GameControl.inst.player.face.ChangeEmotion(Emotion.Sad);
    }
}
