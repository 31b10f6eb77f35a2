/*
 * Puts a copy of the gun in the friend's hand, sets the sad mouth and tips the player over.
 */
using UnityEngine;

public class PoliceYes : MonoBehaviour, ICaller
{
    [SerializeField] GameObject gun;

    public void Call(AudioSource audio)
    {
        GameControl.inst.friend.Hold(gun);
        GameControl.inst.player.face.ChangeEmotion(Emotion.Sad);
        GameControl.inst.player.Die();
    }
}
