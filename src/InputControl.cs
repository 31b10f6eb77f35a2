using UnityEngine;

/// <summary>
/// Holds two item references and does nothing at runtime.
/// </summary>
public class InputControl : MonoBehaviour
{
    //items
    public GameObject item;
    public GameObject item2;
    // Start is called before the first frame update
    void Start()
    {
        
    }

}
