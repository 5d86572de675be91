/*
 * Polls four touch buttons each frame and drives CarMain: brake outranks accelerate, left outranks
 * right, and with nothing held it cuts throttle and centres steering.
 */
using System;
using UnityEngine;

[Serializable]
public class ControlsHandler : MonoBehaviour
{
    public Accelerate accelerate;
    public Accelerate brake;

    public Turn left;
    public Turn right;

    public CarMain carControl;

    public GameObject[] brakeLights;

    public virtual void Start()
    {
        // Gathers every object tagged BrakeLight in the scene once at start, then switches them
        // all off.
        brakeLights = GameObject.FindGameObjectsWithTag("BrakeLight");
        brakelights(false);
    }

    public virtual void Update()
    {
        if (brake.pressed)
        {
            carControl.brake();
            brakelights(true);
        }
        else if (accelerate.pressed)
        {
            carControl.throttle();
            brakelights(false);
        }
        else
        {
            carControl.stopThrottle();
            brakelights(false);
        }


        if (left.pressed)
            carControl.turn(-1);
        else if (right.pressed)
            carControl.turn(1);
        else
            carControl.turn(0);
    }

    /// <summary>
    /// Shows or hides each cached brake light; Start must run first to fill the array.
    /// </summary>
    public virtual void brakelights(bool state)
    {
        foreach (GameObject brakeLight in brakeLights)
            brakeLight.SetActive(state);
    }
}
