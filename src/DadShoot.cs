/*
 * Puts a copy of the gun in the cop's hand, sets the player's Wow mouth and tips the player over.
 */
using UnityEngine;

public class DadShoot : MonoBehaviour, ICaller
{
    [SerializeField] private GameObject gun;
    public void Call(AudioSource audio)
    {
        GameControl.inst.cop.Hold(gun);
        GameControl.inst.player.face.ChangeEmotion(Emotion.Wow);
        GameControl.inst.player.Die();
    }
}
