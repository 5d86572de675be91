/*
 * Throttle, brake and stopThrottle only pick the rate of speed change, and FixedUpdate applies it
 * each step to the Rigidbody's forward z velocity. Turn sets the angle as a fraction of steerMax,
 * read only at that call.
 */
using System;
using UnityEngine;

[Serializable]
public class CarMain : MonoBehaviour
{
    public float steerMax = 30;
    public float steerAngle;
    public float acceleration = 10;
    public float braking = 20;
    private float speedChange;

    public virtual void throttle()
    {
        speedChange = acceleration;
    }

    public virtual void brake()
    {
        speedChange = -braking;
    }

    public virtual void stopThrottle()
    {
        speedChange = 0;
    }

    public virtual void turn(float value)
    {
        // A value of 0.5 with steerMax 30 gives 15.
        steerAngle = value * steerMax;
    }

    public virtual void FixedUpdate()
    {
        // Brakes to a stop, never into reverse.
        Vector3 velocity = this.rigidbody.velocity;
        // At 10 × 0.02, each step adds 0.2; one braking step of 20 × 0.02 takes 0.2 to 0.
        velocity.z = Math.Max(0, velocity.z + speedChange * Time.deltaTime);
        this.rigidbody.velocity = velocity;
    }
}
