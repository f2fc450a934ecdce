// Stand-in for Unity's UI Button: its onClick runs when the start clicks it.
using System;

namespace UnityEngine.UI;

public class Button : Behaviour
{
    public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();

    public class ButtonClickedEvent
    {
        private Action listeners;

        public void AddListener(Action call)
        {
            listeners += call;
        }

        public void Invoke()
        {
            listeners?.Invoke();
        }
    }
}
