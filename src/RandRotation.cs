/*
 * Applies one random rotation at start, using the same angle on every enabled axis. With
 * orthagonal set, the angle snaps to a multiple of 90, so 359 rounds up to 360.
 */
using UnityEngine;

public class RandRotation : MonoBehaviour
{
    [SerializeField]
    bool orthagonal;
    [SerializeField]
    bool x;
    [SerializeField]
    bool y;
    [SerializeField]
    bool z;

    void Start()
    {
        float rand = UnityEngine.Random.Range(0, 360);

        if (orthagonal)
        {
            rand = Mathf.Round(rand / 90f) * 90;
        }

        var finalX = x ? rand : 0;
        var finalY = y ? rand : 0;
        var finalZ = z ? rand : 0;
        transform.Rotate(new Vector3(finalX, finalY, finalZ));
    }
}
