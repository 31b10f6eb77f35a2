/*
 * Walks the player to the corpse waypoint and sets the Lough mouth.
 */
using UnityEngine;

public class PickUp : MonoBehaviour, ICaller
{
    public void Call(AudioSource audio)
    {
        GameControl.inst.player.Move(Location.Corpse);
        GameControl.inst.player.face.ChangeEmotion(Emotion.Lough);
    }
}
