/*
 * Enables or disables only this component at start, according to the serialized flag.
 */
using UnityEngine;

public class StoryBox : MonoBehaviour
{
    [SerializeField] private bool enable;

    void Start()
    {
        this.enabled = enable;
    }

    void Update()
    {

    }
}
