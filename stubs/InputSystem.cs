// Stand-in for Unity's Input System: input actions that fire their performed event when a
// key or button bound to them is pressed. Not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    public class InputAction
    {
        private static readonly List<InputAction> all = new List<InputAction>();

        public InputAction(string name)
        {
            this.name = name;
            all.Add(this);
        }

        public string name { get; }
        public bool enabled { get; private set; }

        public event Action<CallbackContext> performed;

        public void Enable()
        {
            enabled = true;
        }

        public void Disable()
        {
            enabled = false;
        }

        /// <summary>
        /// Stands in for the keyboard or pad: performs every enabled action of that name.
        /// </summary>
        public static void Press(string name)
        {
            foreach (InputAction action in all.ToArray())
            {
                if (action.name == name && action.enabled)
                {
                    action.performed?.Invoke(new CallbackContext());
                }
            }
        }

        public struct CallbackContext
        {
        }
    }
}
