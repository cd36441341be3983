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

        var finalX = x ? rand : transform.rotation.x;
        var finalY = y ? rand : transform.rotation.y;
        var finalZ = z ? rand : transform.rotation.z;
        transform.Rotate(new Vector3(finalX, finalY, finalZ));
    }
}
