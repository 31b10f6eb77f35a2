using UnityEngine;

/// <summary>
/// Swaps between open and closed door sprites when a 2D collider enters or leaves the trigger.
/// </summary>
public class DoorControl : MonoBehaviour
{
    public GameObject doorOpened;
    public GameObject doorClosed;

    /// <summary>
    /// Set by the police callers; a locked door stays shut.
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
    /// Any collider entering opens the door unless it is locked, whichever character it belongs to.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (!isLocked)
        {
            Open();
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        Close();
    }
}
