/*
 * Gives copies of the heart to both the corpse and the player, then walks both to the bed; each
 * Hold replaces whatever is already in hand.
 */
using UnityEngine;

public class Marry : MonoBehaviour, ICaller
{
    [SerializeField] private GameObject heart;
    public void Call(AudioSource audio)
    {
        GameControl.inst.corpse.Hold(heart);
        GameControl.inst.player.Hold(heart);
        GameControl.inst.corpse.Move(Location.Bed);
        GameControl.inst.player.Move(Location.Bed);
    }
}
