using UnityEngine;

/// <summary>
/// The player; the pause menu reaches its controls through instancia to give input back when it
/// closes.
/// </summary>
public class Player : MonoBehaviour
{
    public static Player instancia;

    public InputMaster Controls;

    void Awake()
    {
        instancia = this;
        Controls = new InputMaster();
    }
}
