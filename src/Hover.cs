/*
 * Bobs the object along its up axis around its starting local position, one sine cycle every
 * 1/interval seconds, moving up to amplitude units either way.
 */
using UnityEngine;

public class Hover : MonoBehaviour
{
    public float interval = 1;
    public float amplitude = 1;
    Vector3 startPos;

    void Start()
    {
        startPos = transform.localPosition;
    }

    void Update()
    {
        transform.localPosition = startPos + transform.up * Mathf.Sin(Time.time * interval * 6.28f) * amplitude;
    }
}
