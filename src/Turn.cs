/*
 * Tracks a pressed flag set by press callbacks and cleared on disable.
 */
using UnityEngine;

[System.Serializable]
public class Turn : MonoBehaviour {
    public int val;
    public bool pressed;

    public virtual void OnPress(bool isPressed) => pressed = isPressed;

    public virtual void OnDisable() => pressed = false;

    /// <summary>
    /// Does nothing unless overridden.
    /// </summary>
    public virtual void Main() {
    }
}
