/*
 * Drives the pause menu's scripts from command-line arguments and prints the scene's state after
 * each one. A scene is built, Escena.Fotogramas is called, and the state is printed under "start".
 * Each argument then goes to a settings method by reflection, to a menu button method, or to an
 * input press. After each argument Fotogramas runs again and the state is printed under the
 * argument's text. Imprimir reports panel activity and positions, the selector, control
 * enablement, sound play counts, mixer parameters, quality level and overlay alpha.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.InputSystem;

/// <summary>
/// Plays Unity's part for the pause menu: each argument is a button click (Inventario, Mazos,
/// Options), an input action press (Menu, Back, Select, Accept) or a dropdown pick
/// (method=index on settings); the state is printed before the first event and after each one.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Escena escena = new Escena();
        Escena.Fotogramas();
        Imprimir(escena, "start");
        foreach (string evento in args)
        {
            string[] partes = evento.Split('=');
            // Only an argument with exactly one '=' counts as a dropdown pick: "name=2" passes int
            // 2 to that method, while "a=b=c" splits into three parts and falls through to the
            // input branch.
            if (partes.Length == 2)
            {
                typeof(settings).GetMethod(partes[0]).Invoke(escena.ajustes, new object[] { int.Parse(partes[1]) });
            }
            else if (evento == "Inventario" || evento == "Mazos" || evento == "Options")
            {
                typeof(New_Menu).GetMethod(evento).Invoke(escena.menu, null);
            }
            else
            {
                // Presses fire only enabled actions with that name, so an unknown name or a
                // disabled map changes nothing.
                InputAction.Press(evento);
            }
            Escena.Fotogramas();
            Imprimir(escena, evento);
        }
    }

    private static void Imprimir(Escena escena, string evento)
    {
        Console.WriteLine($"== {evento}");
        foreach (string panel in Escena.Paneles)
        {
            GameObject objeto = escena[panel];
            Console.WriteLine($"  {panel}: active={objeto.activeSelf} x={objeto.transform.localPosition.x} y={objeto.transform.localPosition.y}");
        }
        GameObject primero = escena["selector"].GetComponent<UnityEngine.EventSystems.EventSystem>().firstSelectedGameObject;
        Console.WriteLine($"  selector: active={escena["selector"].activeSelf} firstSelected={primero?.name ?? "none"}; menu_new: active={escena["menu_new"].activeSelf}");
        Console.WriteLine($"  controls enabled: player={escena.player.Controls.UIMenus.Menu.enabled} menu={escena.ControlesMenu.UIMenus.Menu.enabled}");
        Console.WriteLine("  sounds played: " + string.Join(" ", Escena.Sonidos.Select(s => $"{s}={escena[s].GetComponent<AudioSource>().playCount}")));
        // GetFloat returns false for a parameter never set, which prints as unset.
        Console.WriteLine("  mixer: " + string.Join(" ", new[] { "musica", "sonidos", "dialogos", "master" }.Select(p => escena.mixer.GetFloat(p, out float db) ? $"{p}={db}dB" : $"{p}=unset")));
        Console.WriteLine($"  quality level={QualitySettings.GetQualityLevel()}; overlay alpha={escena.iluminacion.color.a:0.###}");
    }
}
