/*
 * Pulses the scale around the starting scale; amplitude 0.1 gives sizes from 90% to 110%, one
 * cycle every 1/interval seconds.
 */
using UnityEngine;

public class Scaler : MonoBehaviour
{
    public float interval = 1;
    public float amplitude = 0.1f;
    Vector3 startScale;
    
    void Start()
    {
        startScale = transform.localScale;
    }

    void Update()
    {
        transform.localScale = startScale * (1 + Mathf.Sin(Time.time * interval * 6.28f) * amplitude);
    }
}
