using UnityEngine;

/// <summary>
/// This class manages controls input from user
/// </summary>
public class InputManager : SingletonBehaviour<InputManager>
{
    // Store player controls
    public KeyBindings keyBindings;

    // GetKey by key name
    public bool GetKey(string keyName)
    {
        // Throws if keyBindings has no entry for keyName, depending on KeyBindings.GetKey.
        return Input.GetKey(keyBindings.GetKey(keyName).buttonCode);
    }

    // GetKeyDown by key name
    public bool GetKeyDown(string keyName)
    {
        return Input.GetKeyDown(keyBindings.GetKey(keyName).buttonCode);
    }

    // GetKeyUp by key name
    public bool GetKeyUp(string keyName)
    {
        return Input.GetKeyUp(keyBindings.GetKey(keyName).buttonCode);
    }

    // GetAxis by axis name and returns 1 if positive button was pressed,
    // returns -1 if negative button was pressed, returns 0 
    // if neither of key was pressed.
    public float GetAxis(string axisName)
    {
        var axis = keyBindings.GetAxis(axisName);

        bool positive = Input.GetKey(axis.positiveButton);
        bool negative = Input.GetKey(axis.negativeButton);

        int value = 0;
        // Both keys held cancel out and give 0.
        if (positive) value++;
        if (negative) value--;

        return value;
    }
}
