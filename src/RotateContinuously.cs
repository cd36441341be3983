/*
 * Spins the object every frame about one chosen axis at RotationsPerMinute, scaled by frame time.
 */
using UnityEngine;

public class RotateContinuously : MonoBehaviour
{
    public enum RotationAxis
    {
        X,
        Y,
        Z
    };

    public float RotationsPerMinute = 10.0f;
    public RotationAxis Axis = RotationAxis.Y;

    void Update()
    {
        // A rotation is 360 degrees and a minute is 60 seconds, so rpm times 6 gives degrees per
        // second; 10 rpm gives 60 degrees per second.
        float degreesPerSecond = RotationsPerMinute * 6.0f;
        float degreesThisFrame = degreesPerSecond * Time.deltaTime;

        switch (Axis)
        {
            case RotationAxis.X:
                transform.Rotate(degreesThisFrame, 0.0f, 0.0f);
                break;
            case RotationAxis.Y:
                transform.Rotate(0.0f, degreesThisFrame, 0.0f);
                break;
            case RotationAxis.Z:
                transform.Rotate(0.0f, 0.0f, degreesThisFrame);
                break;
            default:
                break;
        }
    }
}
