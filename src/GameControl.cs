/*
 * Holds the scene's characters and waypoints behind a static instance that the step handlers and
 * CharacterControl.Move read. Awake claims the instance, so it is set before any Start uses it;
 * Start then sends the friend to the MiddleBlack waypoint. The Show and Hide methods only toggle
 * each character's active state.
 */
using UnityEngine;

public class GameControl : MonoBehaviour
{
    /// <summary>
    /// Readable from anywhere, but only CreateSingleton assigns it.
    /// </summary>
    public static GameControl inst { get; private set; }

    [Header("Characters")]//characters
    public CharacterControl player;
    public CharacterControl friend;
    public CharacterControl cop;
    public CharacterControl corpse;
    public CharacterControl cat;
    public CharacterControl neighbor;

    /// <summary>
    /// Targets that CharacterControl.Move chooses from by Location; each must be assigned before a
    /// character is sent there.
    /// </summary>
    [Header("Waypoints")]
    public Transform behindDoorPoint;
    public Transform nearDoorPoint;
    public Transform middlePoint;
    public Transform corpsePoint;
    public Transform catPoint;
    public Transform bedPoint;
    public Transform middleBlackPoint;
    public Transform middlePolicePoint;
    public Transform windowPoint;
    public Transform phonePoint;

    private void Awake()
    {
        CreateSingleton();
    }

    /// <summary>
    /// Start order across objects is not fixed, so the friend's own Start may set its target either
    /// before or after this call.
    /// </summary>
    void Start()
    {
        friend.Move(Location.MiddleBlack);
    }

    public void HideFriend()
    {
        friend.gameObject.SetActive(false);
    }
    public void HidePlayer()
    {
        player.gameObject.SetActive(false);
    }
    public void HideCat()
    {
        cat.gameObject.SetActive(false);
    }
    public void HideCorpse()
    {
        corpse.gameObject.SetActive(false);
    }
    public void ShowCop()
    {
        cop.gameObject.SetActive(true);
    }
    public void ShowFriend()
    {
        friend.gameObject.SetActive(true);
    }
    public void ShowPlayer()
    {
        player.gameObject.SetActive(true);
    }
    public void ShowCat()
    {
        cat.gameObject.SetActive(true);
    }
    public void ShowCorpse()
    {
        corpse.gameObject.SetActive(true);
    }

    void Update()
    {
    }

    //make sure only one object exists
    private void CreateSingleton()
    {
        if (inst == null)
        {
            inst = this;
        }
        else
        {
            // A second GameControl destroys only this component; its GameObject and characters
            // stay in the scene.
            Destroy(this);
        }
    }

}
