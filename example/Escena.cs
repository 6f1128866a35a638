using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Plays the part of Unity's scene loader: builds the pause menu's objects, puts the scripts on
/// them and fills each [SerializeField] field with its object. The example and the tests share it.
/// </summary>
public class Escena
{
    public static readonly string[] Medios = { "panel_options", "panel_Inventario", "panel_mazos" };
    public static readonly string[] Paneles = { "panel_izquierda", "panel_derecha", Medios[0], Medios[1], Medios[2] };
    public static readonly string[] Sonidos = { "selector_normal", "aceptar", "negado" };

    /// <summary>
    /// Keys are object names, plus three keys that hold a component or the mixer rather than a
    /// GameObject.
    /// </summary>
    private readonly Dictionary<string, object> objetos = new Dictionary<string, object>();

    public readonly Player player;
    public readonly New_Menu menu;
    public readonly settings ajustes;
    public readonly AudioMixer mixer = new AudioMixer();
    public readonly Image iluminacion;

    public Escena()
    {
        player = Crear("Player").AddComponent<Player>();
        // This key holds the Sonidos component itself; Crear has already stored its object under
        // "Sonidos".
        objetos["sonidos_manager"] = Crear("Sonidos").AddComponent<Sonidos>();
        foreach (string sonido in Sonidos)
        {
            Crear(sonido).AddComponent<AudioSource>();
        }
        Crear("selector").AddComponent<EventSystem>();
        foreach (string panel in Paneles)
        {
            Crear(panel);
        }
        // Middle panels start hidden and 455 units down, the position the tests treat as closed.
        foreach (string panel in Medios)
        {
            this[panel].SetActive(false);
            this[panel].transform.localPosition = new Vector3(0f, -455f, 0f);
        }
        foreach (string boton in new[] { "boton_inventario", "boton_mazos", "boton_opciones", "boton_salir" })
        {
            Crear(boton);
        }
        menu = Crear("menu_new").AddComponent<New_Menu>();
        objetos["mixer"] = mixer;
        objetos["iluminacion"] = iluminacion = Crear("overlay").AddComponent<Image>();
        ajustes = Crear("settings").AddComponent<settings>();
        Cargar(menu);
        Cargar(ajustes);
    }

    /// <summary>
    /// Throws KeyNotFoundException for an unknown name, and InvalidCastException for keys holding a
    /// component or the mixer.
    /// </summary>
    public GameObject this[string nombre] => (GameObject)objetos[nombre];

    public InputMaster ControlesMenu => (InputMaster)typeof(New_Menu).GetField("Controls", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(menu);

    /// <summary>
    /// Steps the frame loop in frames of 1/60 s until the menu's 0.25 s tweens have ended.
    /// </summary>
    public static void Fotogramas()
    {
        // Sixteen steps add about 0.267 s, a spare frame past 0.25 s, so rounding in the summed
        // floats cannot leave a tween just short of its end.
        for (int i = 0; i < 16; i++)
        {
            LeanTween.Step(1f / 60f);
        }
    }

    private GameObject Crear(string nombre)
    {
        GameObject objeto = new GameObject(nombre);
        objetos[nombre] = objeto;
        return objeto;
    }

    private void Cargar(MonoBehaviour script)
    {
        foreach (FieldInfo campo in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
        {
            if (campo.IsDefined(typeof(SerializeField)))
            {
                // A serialized field whose name has no key throws KeyNotFoundException; only
                // non-public instance fields are scanned.
                campo.SetValue(script, objetos[campo.Name]);
            }
        }
    }
}
