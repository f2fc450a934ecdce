using UnityEngine;

/// <summary>
/// This class manages player input
/// </summary>
public class GameController : SingletonBehaviour<GameController>
{
    // Determines whether your player can use controls
    public bool disablePlayerControl;
    public bool disableOtherControl;

    private InputManager inputManager;

    // Bind handler (delegate) to event
    public event ButtonHandler OnShoot;
    public event ButtonHandler OnPause;
    public event AxisHandler OnMove;

    private void Start()
    {
        // Init input manager
        inputManager = InputManager.Instance;
    }

    // Invokes events
    private void Update()
    {
        if (!disablePlayerControl)
        {
            // Invoking with no subscriber throws, so OnMove and OnShoot need handlers before the
            // first Update.
            OnMove(inputManager.GetAxis("Horizontal"));
            if (inputManager.GetKey("Shoot"))
                OnShoot();
        }

        // Pause is gated separately so it still works while player movement is disabled.
        if (!disableOtherControl)
        {
            if (inputManager.GetKeyDown("Escape"))
                OnPause();
        }
    }

    #region Delegates
    // The first type of delegate: axis delegate
    // Return type: void; Parameter is multiplier (1 or -1)
    public delegate void AxisHandler(float multiplier);

    // The second type of delegate: simple button delegate
    // Return type: void; No parameter
    public delegate void ButtonHandler();
    #endregion
}
