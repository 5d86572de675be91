/*
 * Keeps a pressed flag set by OnPress and cleared whenever the component is disabled.
 */
using System;
using UnityEngine;

[Serializable]
public class Accelerate : MonoBehaviour
{
    public int val;
    public bool pressed;

    public virtual void OnPress(bool isPressed)
    {
        pressed = isPressed;
    }

    public virtual void OnDisable()
    {
        pressed = false;
    }
}
