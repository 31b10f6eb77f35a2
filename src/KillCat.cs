using UnityEngine;

/// <summary>
/// Only deactivates the player object; the face and position stay as they were.
/// </summary>
public class KillCat : MonoBehaviour, ICaller
{
    public void Call(AudioSource audio)
    {
        GameControl.inst.HidePlayer();
    }
}
