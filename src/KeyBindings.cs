/*
 * Asset holding named axis and button key mappings; both lookups scan their array linearly and
 * return the first entry whose name matches, so duplicate names resolve to the earliest one.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "Key Bindings", menuName = "Key Bindings")]
public class KeyBindings : ScriptableObject
{
    [SerializeField]
    private InputAxis[] inputAxes;
    [SerializeField]
    private InputButton[] inputButtons;

    public InputButton GetKey(string keyName)
    {
        foreach (var i in inputButtons)
        {
            if (i.buttonName == keyName)
            {
                return i;
            }
        }
        // With no match a default struct comes back: null name and KeyCode.None.
        return new InputButton();
    }

    public InputAxis GetAxis(string axisName)
    {
        foreach (var i in inputAxes)
        {
            if (i.axisName == axisName)
            {
                return i;
            }
        }
        return new InputAxis();
    }
}

[System.Serializable]
public struct InputAxis
{
    /// <summary>
    /// The name is the lookup key used by GetAxis; the two codes are the axis' negative and
    /// positive keys.
    /// </summary>
    public string axisName;
    public KeyCode negativeButton;
    public KeyCode positiveButton;
}

[System.Serializable]
public struct InputButton
{
    public string buttonName;
    public KeyCode buttonCode;
}
