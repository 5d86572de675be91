/*
 * Turns the device's sideways tilt into a steering value for CarMain each frame, unless touch
 * steering is on, in which case the component disables itself at start.
 */
using System;
using UnityEngine;

[Serializable]
public class AcceleratorSteering : MonoBehaviour
{
    public bool touchSteering = true;
    public CarMain carMainScript;
    public float steerValue;
    public float previousSteerValue;
    public float timeInterval = 0.001f;
    public float maxChangeInInterval = 1.0f;
    public float previousTime;

    public virtual void Start()
    {
        if (touchSteering)
        {
            this.enabled = false;
        }

        previousSteerValue = 0;
        previousTime = Time.time;
    }

    public virtual void Update()
    {
        Vector3 dir = Vector3.zero;
        dir.z = Input.acceleration.x;
        // The vector has only one nonzero axis, so normalizing clamps the tilt to -1..1 when its
        // size exceeds 1.
        if (dir.sqrMagnitude > 1)
            dir.Normalize();
        dir *= 0.02f;

        //Set the value of the car moving, between -1 (fully left) and 1 (fully right)
        if (dir.z > -0.0005f && dir.z < 0.0005f)
            dir.z = 0;
        // E.g. tilt 0.5 gives 0.5 * 0.02 * 50 = 0.5 at any frame rate; larger results clamp to
        // -1..1.
        dir.z *= 50.0f;
        if (dir.z > 1)
        {
            dir.z = 1;
        }
        else if (dir.z < -1)
        {
            dir.z = -1;
        }

        // Rounds to two decimals, e.g. 0.4567 becomes 45.67, rounds to 46, then 0.46.
        steerValue = dir.z;
        steerValue *= 100;
        steerValue = Mathf.Round(steerValue);
        steerValue /= 100;


        carMainScript.turn(steerValue);
    }
}
