/*
 * Walks the player to the bed and tilts it 90 degrees onto its side.
 */
using UnityEngine;

public class Sleeper : MonoBehaviour, ICaller
{
    public void Call(AudioSource audio)
    {
        GameControl.inst.player.LayDown();
    }
}
