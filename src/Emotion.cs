/// <summary>
/// Mouth states that FaceControl.ChangeEmotion maps to sprites; the explicit values keep each name
/// tied to the same integer.
/// </summary>
public enum Emotion
{
    Smile = 0,
    Lough = 1,
    Sad = 2,
    Wow = 3,
}
