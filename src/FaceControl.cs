/*
 * Animates a sprite face: the eyes blink on a randomized timer and drift toward the mouse, and the
 * mouth sprite is swapped by emotion. Update turns the mouse into a world point, StareAt turns
 * that into an offset of fixed length, and the eye then eases toward its rest position plus that
 * offset. The blink coroutine loops for as long as the object lives, toggling the eye renderer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FaceControl : MonoBehaviour
{
    [Header("Eyes")]
    [Range(0.1f,10f)]public float blinkInterval = 5f;
    /// <summary>
    /// Fraction of blinkInterval that the wait may vary by: 5 seconds with 0.2 gives waits between
    /// 4 and 6 seconds.
    /// </summary>
    [Range(0f, 0.99f)] public float blinkRandomizer = 0.2f;
    [Range(0.05f, 1f)] public float blinkDuration = 0.1f;

    public SpriteRenderer eyesRenderer;
    Transform eye;
    [Range(0.05f, 0.2f)] public float stareDistance = 0.1f;
    Vector2 eyeStartPos;
    Vector2 eyeTargetPos;



    [Header("Mouth")]
    public Sprite mouthSmile;
    public Sprite mouthSad;
    public Sprite mouthLough;
    public Sprite mouthWow;
    public SpriteRenderer mouthRenderer;

    private void Start()
    {
        StartCoroutine(blinkRoutine());
        // Rest point of the eye in local space; the stare offset is always added to this, never to
        // the current position.
        eye = eyesRenderer.transform;
        eyeStartPos = eye.localPosition;
    }

    /// <summary>
    /// Moving 10% of the remaining gap each frame makes the eye ease in, so how fast it settles
    /// depends on the frame rate.
    /// </summary>
    void Update()
    {
        //stare at mouse
        {
            // Needs a camera tagged MainCamera; ScreenToWorldPoint gives world space, which is
            // compared with the face's world position.
            Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            StareAt(mousePos);

        }


        //smooth eye movement
        eye.localPosition = Vector3.Lerp(eye.localPosition, eyeStartPos + eyeTargetPos,0.1f);
    }


    //change the mouth sprite
    public void ChangeEmotion(Emotion emotion)
    {
        // Each of the four Emotion values has a case; the matching sprite field must be assigned
        // or the mouth goes blank.
        switch (emotion)
        {
            case Emotion.Smile:
                mouthRenderer.sprite = mouthSmile;
                break;
            case Emotion.Sad:
                mouthRenderer.sprite = mouthSad;
                break;
            case Emotion.Lough:
                mouthRenderer.sprite = mouthLough;
                break;
            case Emotion.Wow:
                mouthRenderer.sprite = mouthWow;
                break;
        }
    }

    /// <summary>
    /// Only x and y count, since both the target and the face position are cast to Vector2.
    /// </summary>
    public void StareAt(Vector2 pos)
    {
        // The offset always has length stareDistance, unless pos is at the face, which gives zero.
        eyeTargetPos = (pos - (Vector2)transform.position).normalized * stareDistance;
    }

    IEnumerator blinkRoutine()
    {
        while (true)
        {
            //calculate random time
            float rnd = blinkInterval * blinkRandomizer;
            float waitTime = Random.Range(blinkInterval - rnd, blinkInterval + rnd);
            yield return new WaitForSeconds(waitTime);

            // Hiding the eye renderer for blinkDuration is the blink; the loop has no exit, so it
            // ends only with the object.
            eyesRenderer.enabled = false;
            yield return new WaitForSeconds(blinkDuration);
            eyesRenderer.enabled = true;
        }
    }
}
