/*
 * Each frame sets CarMain's steerMax from a curve keyed on horizontal speed, ignoring vertical
 * velocity, so allowed steering varies with speed.
 */
using System;
using UnityEngine;

[Serializable]
public class LowerMaxSteerBySpeed : MonoBehaviour
{
    public AnimationCurve speedCurve;
    private CarMain carControl;

    public virtual void Start()
    {
        carControl = (CarMain) this.GetComponent("CarMain");
    }

    public virtual void Update()
    {
        carControl.steerMax = speedCurve.Evaluate(new Vector3(this.rigidbody.velocity.x, 0, this.rigidbody.velocity.z).magnitude);
    }
}
