/*
 * Walks the player to the waypoint behind the door and changes nothing else.
 */
using UnityEngine;

public class Leave : MonoBehaviour, ICaller
{
    public void Call(AudioSource audio)
    {
        GameControl.inst.player.Move(Location.BehindDoor);
    }
}
