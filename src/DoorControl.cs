using UnityEngine;

/// <summary>
/// Swaps between open and closed door sprites when a 2D collider enters or leaves the trigger.
/// </summary>
public class DoorControl : MonoBehaviour
{
    public GameObject doorOpened;
    public GameObject doorClosed;

    /// <summary>
    /// Set by the police callers; nothing in this class reads it, so triggers still open a locked
    /// door.
    /// </summary>
    public bool isLocked;
    public bool isOpened;

    void Start()
    {
        // Start forces the closed sprite whatever state the scene was saved with.
        Close();
    }

    void Update()
    {
    }

    public void Open()
    {
        doorOpened.SetActive(true);
        doorClosed.SetActive(false);
    }

    public void Close()
    {
        doorOpened.SetActive(false);
        doorClosed.SetActive(true);
    }

    /// <summary>
    /// Any collider entering opens the door, whichever character it belongs to.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        Open();
    }

    void OnTriggerExit2D(Collider2D other)
    {
        Close();
    }
}
