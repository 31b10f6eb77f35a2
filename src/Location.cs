/// <summary>
/// Spots that CharacterControl.Move maps to GameControl waypoints, each value with its own waypoint
/// field.
/// </summary>
public enum Location
{
    NearDoor = 0,
    BehindDoor = 1,
    Middle = 2,
    Corpse = 3,
    Cat = 4,
    Bed = 5,
    MiddlePolice = 6,
    MiddleBlack = 7,
    Window = 8,
    Phone = 9,
}
