/*
 * Runs a menu whose three sub-panels slide up to local Y 0 or down to -455 with LeanTween over
 * 0.25 seconds, driven by InputMaster UIMenus actions and the public Inventario, Mazos and Options
 * methods. Each open request deactivates the selector, tweens, then an active_* callback sets
 * panel visibility, flips that panel's focus flag and reactivates the selector. A second request
 * for the focused panel slides it away instead. Closing the whole menu tweens everything off,
 * hands input back to Player.instancia and deactivates menu_new.
 */
using UnityEngine;
using UnityEngine.UI;


public class New_Menu : MonoBehaviour
{
    /// <summary>
    /// Created in Awake and enabled or disabled along with this component; Salir_Menu also disables
    /// it, and only OnEnable turns it back on.
    /// </summary>
    private InputMaster Controls;

    [Header("Paneles")]

    [SerializeField] private GameObject menu_new;
    [SerializeField] private GameObject selector;
    [SerializeField] private GameObject panel_izquierda;
    [SerializeField] private GameObject panel_derecha;
    [SerializeField] private GameObject panel_options;
    [SerializeField] private GameObject panel_Inventario;
    [SerializeField] private GameObject panel_mazos;

    [Header("botones")]
    [SerializeField] private GameObject boton_inventario;
    [SerializeField] private GameObject boton_mazos;
    [SerializeField] private GameObject boton_opciones;
    [SerializeField] private GameObject boton_salir;

    [Header("sonidos")]
    [SerializeField] private Sonidos sonidos_manager;
    [SerializeField] private GameObject selector_normal;
    [SerializeField] private GameObject aceptar;
    [SerializeField] private GameObject negado;

    /// <summary>
    /// Track which sub-panel is open; the active_* methods keep at most one true, and terminado and
    /// Back clear all three.
    /// </summary>
    private bool focus_option;
    private bool focus_inventario;
    private bool focus_mazos;

    public GameObject Boton_inventario { get => boton_inventario; set => boton_inventario = value; }

    /// <summary>
    /// Awake runs before OnEnable, so Controls already exists here.
    /// </summary>
    private void OnEnable()
    {
        Controls.Enable();
    }

    private void OnDisable()
    {
        Controls.Disable();
    }

    void Awake()
    {
        Controls = new InputMaster();


        // Each handler discards the callback context; Select and Accept only play sounds, while
        // Menu and Back start the closing tweens.
        Controls.UIMenus.Menu.performed += _ => Salir_Menu();
        Controls.UIMenus.Back.performed += _ => Ventana_Medio_Back();
        Controls.UIMenus.Select.performed += _ => sonido_movimiento();
        Controls.UIMenus.Accept.performed += _ => sonido_aceptar();


    }
    void sonido_movimiento()
    {
        sonidos_manager.Sonido(selector_normal, new Vector3(0f, 0f, 0f), 1f);
        return;
    }
    void sonido_aceptar()
    {
        sonidos_manager.Sonido(aceptar, new Vector3(0f, 0f, 0f), 1f);
        return;
    }

    #region SALIR

    /// <summary>
    /// Input is disabled first so no further action can start tweens during the exit; terminado
    /// hangs off the panel_derecha tween only, which ends with the others because all last 0.25 s.
    /// </summary>
    void Salir_Menu()
    {
        Controls.Disable();
        selector.SetActive(false);
        LeanTween.moveLocalY(panel_options, -455f, 0.25f);
        LeanTween.moveLocalY(panel_Inventario, -455f, 0.25f);
        LeanTween.moveLocalY(panel_mazos, -455f, 0.25f);
        LeanTween.moveLocalX(panel_izquierda, 500f, 0.25f);
        LeanTween.moveLocalX(panel_derecha, -500f, 0.25f).setOnComplete(terminado);
    }
    /// <summary>
    /// Closes any open sub-panel but keeps the menu: input stays enabled, and Back runs once
    /// panel_mazos has slid down.
    /// </summary>
    void Ventana_Medio_Back()
    {
        selector.SetActive(false);

        sonidos_manager.Sonido(negado, new Vector3(0f, 0f, 0f), 1f);

        LeanTween.moveLocalY(panel_options, -455f, 0.25f);
        LeanTween.moveLocalY(panel_Inventario, -455f, 0.25f);
        LeanTween.moveLocalY(panel_mazos, -455f, 0.25f).setOnComplete(Back);

    }

    #endregion

    #region BUTTON

    public void Inventario()
    {
        // Hiding the selector deactivates its EventSystem component, so UI navigation pauses until
        // active_inventario reactivates it.
        selector.SetActive(false);
        panel_Inventario.SetActive(true);

        // Example: with focus false the other panels drop to -455 and this one rises to 0, then
        // focus becomes true; a second call slides it down and hides it.
        if (focus_inventario)
        {
            LeanTween.moveLocalY(panel_Inventario, -455f, 0.25f).setOnComplete(active_inventario);
        }
        else
        {
            LeanTween.moveLocalY(panel_options, -455f, 0.25f);
            LeanTween.moveLocalY(panel_mazos, -455f, 0.25f);
            LeanTween.moveLocalY(panel_Inventario, 0f, 0.25f).setOnComplete(active_inventario);
        }
    }
    public void Mazos()
    {
        selector.SetActive(false);
        panel_mazos.SetActive(true);

        // Same toggle as Inventario; Options repeats it with focus_option and active_option.
        if (focus_mazos)
        {
            LeanTween.moveLocalY(panel_mazos, -455f, 0.25f).setOnComplete(active_mazos);
        }
        else
        {
            LeanTween.moveLocalY(panel_options, -455f, 0.25f);
            LeanTween.moveLocalY(panel_Inventario, -455f, 0.25f);
            LeanTween.moveLocalY(panel_mazos, 0f, 0.25f).setOnComplete(active_mazos);
        }
    }
    public void Options()
    {
        selector.SetActive(false);

        panel_options.SetActive(true);

        if (focus_option)
        {
            LeanTween.moveLocalY(panel_options, -455f, 0.25f).setOnComplete(active_option);
        }
        else
        {
            LeanTween.moveLocalY(panel_Inventario, -455f, 0.25f);
            LeanTween.moveLocalY(panel_mazos, -455f, 0.25f);
            LeanTween.moveLocalY(panel_options, 0f, 0.25f).setOnComplete(active_option);
        }
    }

    #endregion

    /// <summary>
    /// Runs after the exit tweens; restores the player's input and resets every panel and flag so
    /// the next opening starts closed.
    /// </summary>
    private void terminado()
    {

        Player.instancia.Controls.Enable();
        panel_Inventario.SetActive(false);
        panel_mazos.SetActive(false);
        panel_options.SetActive(false);
        focus_option = false;
        focus_inventario = false;
        focus_mazos = false;
        menu_new.SetActive(false);
    }

    void active_option()
    {



        // Reads the flag before it is flipped below: true means this call is closing the panel,
        // false means it is opening it.
        if (focus_option)
        {
            panel_options.SetActive(false);
        }
        else
        {
            panel_options.SetActive(true);
        }

        panel_Inventario.SetActive(false);
        panel_mazos.SetActive(false);

        UnityEngine.EventSystems.EventSystem eventSystem = selector.GetComponent<UnityEngine.EventSystems.EventSystem>();
        eventSystem.firstSelectedGameObject = boton_opciones;
        selector.SetActive(true);

        // Flipping this flag while clearing the other two keeps at most one focus flag true.
        focus_option = !focus_option;
        focus_inventario = false;
        focus_mazos = false;
    }
    void active_inventario()
    {

        if (focus_inventario)
        {
            panel_Inventario.SetActive(false);
        }
        else
        {
            panel_Inventario.SetActive(true);
        }

        panel_mazos.SetActive(false);
        panel_options.SetActive(false);

        UnityEngine.EventSystems.EventSystem eventSystem = selector.GetComponent<UnityEngine.EventSystems.EventSystem>();
        eventSystem.firstSelectedGameObject = boton_inventario;
        selector.SetActive(true);

        focus_inventario = !focus_inventario;
        focus_option = false;
        focus_mazos = false;


    }
    void active_mazos()
    {
        if (focus_mazos)
        {
            panel_mazos.SetActive(false);
        }
        else
        {
            panel_mazos.SetActive(true);
        }

        panel_options.SetActive(false);
        panel_Inventario.SetActive(false);


        UnityEngine.EventSystems.EventSystem eventSystem = selector.GetComponent<UnityEngine.EventSystems.EventSystem>();
        eventSystem.firstSelectedGameObject = boton_mazos;
        selector.SetActive(true);
        focus_mazos = !focus_mazos;
        focus_inventario = false;
        focus_option = false;
    }

    /// <summary>
    /// Runs after the sub-panels finish sliding down; clearing focus means the next button press
    /// opens a panel rather than closing one.
    /// </summary>
    void Back()
    {
        focus_option = false;
        focus_inventario = false;
        focus_mazos = false;
        selector.SetActive(true);
        panel_options.SetActive(false);
        panel_Inventario.SetActive(false);
        panel_mazos.SetActive(false);

    }
}
