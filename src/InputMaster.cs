using UnityEngine.InputSystem;

/// <summary>
/// The class that the Input System generates for the game's input asset: one UIMenus map with
/// the Menu, Back, Select and Accept actions. Each instance has its own actions.
/// </summary>
public class InputMaster
{
    public readonly UIMenusActions UIMenus = new UIMenusActions();

    public void Enable()
    {
        foreach (InputAction accion in UIMenus.Acciones)
        {
            accion.Enable();
        }
    }

    public void Disable()
    {
        foreach (InputAction accion in UIMenus.Acciones)
        {
            accion.Disable();
        }
    }

    public class UIMenusActions
    {
        public readonly InputAction Menu = new InputAction("Menu");
        public readonly InputAction Back = new InputAction("Back");
        public readonly InputAction Select = new InputAction("Select");
        public readonly InputAction Accept = new InputAction("Accept");

        public InputAction[] Acciones => new[] { Menu, Back, Select, Accept };
    }
}
