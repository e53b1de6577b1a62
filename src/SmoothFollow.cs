/*
 * Sits on the level camera. After each frame's moves it places the camera behind and above the car
 * (the object tagged Player) and turns it toward the car. While shakeDuration is above 0 the camera
 * is moved by a small random offset and shakeDuration counts down to 0.
 */
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
    public static SmoothFollow instance { get; set; }

    public float distance = 10.0f;
    public float height = 5.0f;
    public float shakeAmount = 0.3f;
    public float shakeDuration;

    void Awake()
    {
        instance = this;
    }

    void LateUpdate()
    {
        GameObject target = GameObject.FindGameObjectWithTag("Player");
        if (!target)
        {
            return;
        }
        transform.position = target.transform.position - target.transform.forward * distance + Vector3.up * height;
        transform.LookAt(target.transform);

        if (shakeDuration > 0)
        {
            transform.position = transform.position + Random.insideUnitSphere * shakeAmount;
            shakeDuration -= Time.deltaTime;
        }
        else
        {
            shakeDuration = 0f;
        }
    }
}
