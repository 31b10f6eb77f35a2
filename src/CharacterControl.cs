/*
 * Walks a character toward a waypoint chosen through GameControl, bobbing it along the way and
 * letting Swing rock it only while it travels. Move turns a Location into a target point, and
 * Update steps toward it from currPos, a base position kept apart from the drawn one so the bob
 * never adds up. Hold parents a fresh copy of an object under the hand pivot, replacing the one
 * already held.
 */
using UnityEngine;

[RequireComponent(typeof(Swing))]
public class CharacterControl : MonoBehaviour
{
    /// <summary>
    /// World point the character walks to; only Move sets it.
    /// </summary>
    public Vector3 targetPos;
    /// <summary>
    /// Position without the bob offset; Update restores it before each step so the sine lift is
    /// applied fresh every frame instead of accumulating.
    /// </summary>
    public Vector3 currPos;

    public FaceControl face;
    Swing swing;

    public Location startLocation;

    private float moveSpeed = 3;

    /// <summary>
    /// Travel bob height is Abs(Sin(t * jumpInterval * 6.28)) * 0.2, so the character rises 0 to
    /// 0.2 units, and jumpInterval 2 gives four hops per second.
    /// </summary>
    private float jumpAmplitude = 0.2f;
    private float jumpInterval = 2;

    public Transform handPivot;

    /// <summary>
    /// Move reads GameControl.inst, which GameControl assigns in Awake before any Start runs; the
    /// position is then snapped to the start waypoint so the character does not walk there.
    /// </summary>
    void Start()
    {
        swing = GetComponent<Swing>();
        face = gameObject.GetComponentInChildren<FaceControl>();
        Move(startLocation);
        transform.position = targetPos;
        currPos = transform.position;
    }


    /// <summary>
    /// Distance is measured in x and y only; within 0.1 units the character stands still and Swing
    /// is switched off.
    /// </summary>
    void Update()
    {
        //calculate target and jiggle
        if(Vector2.Distance(transform.position,targetPos) > 0.1f)
        {
            swing.canSwing = true;
            //calculate target
            Vector3 direction = (targetPos - transform.position).normalized;

            // Stepping from the unbobbed position keeps the speed exact: at moveSpeed 3 and 60
            // frames per second each step is 0.05 units.
            transform.position = currPos;
            transform.position += direction * Time.deltaTime * moveSpeed;
            currPos = transform.position;

            //floatinjg effect
            transform.position += Vector3.up * Mathf.Abs(Mathf.Sin(Time.time * jumpInterval * 6.28f)* jumpAmplitude);
        }
        else
        {
            swing.canSwing = false;
        }
    }

    //enum determining where char will move based on input
    public void Move(Location location)
    {
        //move to respective points
        Transform pointTarget = null;
        // Every Location value has a case, and pointTarget.position is read without a check, so
        // the matching waypoint must be assigned in GameControl.
        GameControl controller = GameControl.inst;

        switch (location)
        {
            case Location.NearDoor:
                pointTarget = controller.nearDoorPoint;
            break;
            case Location.BehindDoor:
                pointTarget = controller.behindDoorPoint;
                break;
            case Location.Middle:
                pointTarget = controller.middlePoint;
                break;
            case Location.Corpse:
                pointTarget = controller.corpsePoint;
                break;
            case Location.Cat:
                pointTarget = controller.catPoint;
                break;
            case Location.Bed:
                pointTarget = controller.bedPoint;
                break;
            case Location.MiddlePolice:
                pointTarget = controller.middlePolicePoint;
                break;
            case Location.MiddleBlack:
                pointTarget = controller.middleBlackPoint;
                break;
            case Location.Phone:
                pointTarget = controller.phonePoint;
                break;
            case Location.Window:
                pointTarget = controller.windowPoint;
                break;
        }

        targetPos = pointTarget.position;
    }


    //make character hold the object and add it to character hands
    public void Hold(GameObject obj)
    {
        // With no hand pivot the call does nothing.
        if(handPivot == null)
        {
            return;
        }

        //destroy current object
        if(handPivot.childCount > 0)
        {
            // Only the first child is destroyed, so each call replaces one held object; Destroy
            // takes effect at the end of the frame.
            Destroy(handPivot.GetChild(0).gameObject);
        }

        //spawn the new object and parent it
        Transform heldObjectTransform = Instantiate(obj).transform;
        // Assigning parent keeps the world position, so the local position and rotation are zeroed
        // next to seat the object exactly on the pivot.
        heldObjectTransform.parent = handPivot;

        //set up local space 0,0,0
        heldObjectTransform.localPosition = Vector3.zero;
        heldObjectTransform.localRotation = Quaternion.identity;
    }



    public void LayDown()
    {
        Move(Location.Bed);
        transform.Rotate(new Vector3(0, 0, -90));
    }
    /// <summary>
    /// Tilts in place without moving; each call adds another -90 degrees about z.
    /// </summary>
    public void Die()
    {
        transform.Rotate(new Vector3(0,0,-90));
    }
}
