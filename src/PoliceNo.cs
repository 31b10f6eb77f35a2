/*
 * Unlocks the assigned door so trigger entries open it again, walks the friend and cop to the bed
 * and sets the Wow mouth.
 */
using UnityEngine;

public class PoliceNo : MonoBehaviour, ICaller
{
    //door
    [SerializeField] private DoorControl door;

    public void Call(AudioSource audio)
    {
        door.isLocked = false;
        GameControl.inst.friend.Move(Location.Bed);
        GameControl.inst.cop.Move(Location.Bed);
        GameControl.inst.player.face.ChangeEmotion(Emotion.Wow);
    }
}
