// Stand-in for Unity's KeyCode: the keys the game binds.
namespace UnityEngine;

public enum KeyCode
{
    None,
    Space,
    Escape,
    LeftArrow,
    RightArrow
}
