/*
 * Rocks the object about z around its starting rotation while canSwing is true; CharacterControl
 * sets canSwing only while the character walks.
 */
using UnityEngine;

public class Swing : MonoBehaviour
{
    public bool canSwing = true;
    public float degrees;
    public float interval;
    Vector3 startRotation;

    void Start()
    {
        startRotation = transform.localRotation.eulerAngles;
    }

    void Update()
    {
        if(canSwing == true)
        {
            // When canSwing turns false, the last angle is kept, because nothing restores
            // startRotation.
            transform.localRotation = Quaternion.Euler(startRotation.x, startRotation.y, startRotation.z + Mathf.Sin(Time.time * interval * 6.28f) * degrees);
        }
    }
}
