/*
 * Locks the assigned door so trigger entries no longer open it, then sends the player to the phone
 * with the sad mouth.
 */
using UnityEngine;

public class CallPolice : MonoBehaviour, ICaller
{
    //door
    [SerializeField] private DoorControl door;

    public void Call(AudioSource audio)
    {
        door.isLocked = true;
        GameControl.inst.player.Move(Location.Phone);
        GameControl.inst.player.face.ChangeEmotion(Emotion.Sad);
    }
}
