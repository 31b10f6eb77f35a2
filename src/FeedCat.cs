/*
 * Sends the cat to the corpse waypoint and gives the player the Lough mouth.
 */
using UnityEngine;

public class FeedCat : MonoBehaviour, ICaller
{
    public void Call(AudioSource audio)
    {
        GameControl.inst.cat.Move(Location.Corpse);
        GameControl.inst.player.face.ChangeEmotion(Emotion.Lough);
    }
}
