/*
 * Multiplies the object's existing scale uniformly by one random factor between minPercent and
 * maxPercent at start, so by 0.75 to 1.25 with the defaults.
 */
using UnityEngine;

public class RandSize : MonoBehaviour
{
    public float minPercent = 0.75f;
    public float maxPercent = 1.25f;

    // Start is called before the first frame update
    void Start()
    {
        var randomScale = UnityEngine.Random.Range(minPercent, maxPercent);
        transform.localScale = new Vector3(
            transform.localScale.x * randomScale,
            transform.localScale.y * randomScale,
            transform.localScale.z * randomScale);
    }
}
