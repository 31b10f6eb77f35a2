using UnityEngine;

/// <summary>
/// Only deactivates the cat object; the player's face and position stay as they were.
/// </summary>
public class KillCat : MonoBehaviour, ICaller
{
    public void Call(AudioSource audio)
    {
        GameControl.inst.HideCat();
    }
}
