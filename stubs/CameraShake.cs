// Stand-in for the camera shake asset (not the asset itself): while enabled it shakes its transform
// around the place it had when enabled, and puts it back when disabled.
using UnityEngine;

public class CameraShake : MonoBehaviour
{
    public float magnitude = 0.3f;
    Vector3 origin;

    void OnEnable()
    {
        origin = transform.localPosition;
    }

    void Update()
    {
        transform.localPosition = origin + new Vector3(Random.Range(-magnitude, magnitude), Random.Range(-magnitude, magnitude), 0f);
    }

    void OnDisable()
    {
        transform.localPosition = origin;
    }
}
