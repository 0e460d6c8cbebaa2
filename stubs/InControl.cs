// Stand-in for InControl, a gamepad library that no registry serves (not its code): the active device
// and its controls, which the host presses by setting IsPressed.
using System.Collections.Generic;

namespace InControl
{
    public enum InputControlType { LeftStickUp, LeftStickDown, LeftStickLeft, LeftStickRight, DPadUp, DPadDown, DPadLeft, DPadRight, Action1, Action2 }

    public class InputControl
    {
        public bool IsPressed { get; set; }
        public static implicit operator bool(InputControl control) { return control.IsPressed; }
    }

    public class InputDevice
    {
        readonly Dictionary<InputControlType, InputControl> ohjaimet = new Dictionary<InputControlType, InputControl>();

        public InputControl GetControl(InputControlType controlType)
        {
            if (!ohjaimet.ContainsKey(controlType))
                ohjaimet[controlType] = new InputControl();
            return ohjaimet[controlType];
        }
    }

    public static class InputManager
    {
        public static InputDevice ActiveDevice { get; internal set; } = new InputDevice();
    }
}
