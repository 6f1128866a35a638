/*
 * Drives the pause menu in three ways: Clic calls a New_Menu method by name, Pulsar fires an input
 * action, and Elegir calls a settings method with an index. Each test then reads back positions,
 * active flags, play counts, the mixer or the quality level. Clic and Pulsar step frames
 * afterwards, so tween end positions and callbacks are in place before any assertion. Input
 * actions, running tweens and the quality level are static, so they outlive a single test.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using Xunit;

/// <summary>
/// Each test builds the scene as the example does and clicks, presses and picks through it,
/// stepping the frames until the tweens end. One class, so the tests run one at a time.
/// </summary>
public class PauseMenuTests
{
    /// <summary>
    /// xUnit makes a new instance per test, so every test starts from a freshly built Escena.
    /// </summary>
    private readonly Escena escena = new Escena();

    private float Y(string panel) => escena[panel].transform.localPosition.y;

    private int Veces(string sonido) => escena[sonido].GetComponent<AudioSource>().playCount;

    private string[] Visibles() => Escena.Medios.Where(panel => escena[panel].activeSelf).ToArray();

    private void Pulsar(string accion)
    {
        InputAction.Press(accion);
        Escena.Fotogramas();
    }

    private void Clic(string boton)
    {
        // GetMethod with only a name finds public methods alone.
        typeof(New_Menu).GetMethod(boton).Invoke(escena.menu, null);
        Escena.Fotogramas();
    }

    private void Elegir(string metodo, int indice)
    {
        // No frames are stepped, so results are read straight away.
        typeof(settings).GetMethod(metodo).Invoke(escena.ajustes, new object[] { indice });
    }

    [Fact]
    public void MenuClosesEveryPanelAndGivesInputBackToThePlayer()
    {
        Clic("Inventario");
        Pulsar("Menu");
        Assert.Equal(500f, escena["panel_izquierda"].transform.localPosition.x);
        Assert.Equal(-500f, escena["panel_derecha"].transform.localPosition.x);
        Assert.All(Escena.Medios, panel => Assert.Equal(-455f, Y(panel)));
        Assert.Empty(Visibles());
        Assert.True(escena.player.Controls.UIMenus.Menu.enabled);
        Assert.False(escena["menu_new"].activeSelf);
        // After closing, a Back press must not play "negado".
        Pulsar("Back");
        Assert.Equal(0, Veces("negado"));
    }

    [Fact]
    public void BackHidesTheMiddlePanelsAndClearsFocus()
    {
        Clic("Inventario");
        Pulsar("Back");
        Assert.Equal(1, Veces("negado"));
        Assert.All(Escena.Medios, panel => Assert.Equal(-455f, Y(panel)));
        Assert.Empty(Visibles());
        Assert.True(escena["selector"].activeSelf);
        // Reopening after Back must bring the panel back up to y 0.
        Clic("Inventario");
        Assert.Equal(0f, Y("panel_Inventario"));
    }

    [Fact]
    public void SelectAndAcceptPlayTheirSounds()
    {
        Pulsar("Select");
        Pulsar("Accept");
        // Counts follow the order of Escena.Sonidos: Select and Accept each play one of the first
        // two sounds, and "negado" stays at 0.
        Assert.Equal(new[] { 1, 1, 0 }, Escena.Sonidos.Select(Veces));
    }

    [Theory]
    [InlineData("Inventario", "panel_Inventario", "boton_inventario", "Mazos", "panel_mazos")]
    [InlineData("Mazos", "panel_mazos", "boton_mazos", "Options", "panel_options")]
    [InlineData("Options", "panel_options", "boton_opciones", "Inventario", "panel_Inventario")]
    public void ButtonTogglesItsPanelAndSwitchesToAnother(string boton, string panel, string seleccion, string otro, string otroPanel)
    {
        // First row: Inventario raises panel_Inventario to 0 and focuses boton_inventario. A
        // second click drops it to -455 and hides it. A third click reopens it, and Mazos then
        // drops it again and shows only panel_mazos.
        Clic(boton);
        Assert.Equal(0f, Y(panel));
        Assert.Equal(new[] { panel }, Visibles());
        Assert.Same(escena[seleccion], escena["selector"].GetComponent<EventSystem>().firstSelectedGameObject);
        Assert.True(escena["selector"].activeSelf);
        Clic(boton);
        Assert.Equal(-455f, Y(panel));
        Assert.Empty(Visibles());
        Clic(boton);
        Clic(otro);
        Assert.Equal(new[] { -455f, 0f }, new[] { Y(panel), Y(otroPanel) });
        Assert.Equal(new[] { otroPanel }, Visibles());
    }

    [Theory]
    [InlineData("changevolumen_music", "musica")]
    [InlineData("changevolumen_sonidos", "sonidos")]
    [InlineData("changevolumen_dialogos", "dialogos")]
    [InlineData("changevolumen_master", "master")]
    public void VolumeSetsItsMixerParameterAndIgnoresOtherIndexes(string metodo, string parametro)
    {
        // Indexes 0 to 3 expect 10, 0, -10 and -99 dB; index 4 expects the same -99 left by index
        // 3.
        foreach ((int indice, float decibelios) in new[] { (0, 10f), (1, 0f), (2, -10f), (3, -99f), (4, -99f) })
        {
            Elegir(metodo, indice);
            escena.mixer.GetFloat(parametro, out float valor);
            Assert.Equal(decibelios, valor);
        }
    }

    [Fact]
    public void CalidadRunsOppositeToTheQualityLevel()
    {
        // Indexes 0 to 2 expect levels 3, 2 and 1; index 3 expects level 1 again.
        foreach ((int indice, int nivel) in new[] { (0, 3), (1, 2), (2, 1), (3, 1) })
        {
            Elegir("Calidad", indice);
            Assert.Equal(nivel, QualitySettings.GetQualityLevel());
        }
    }

    [Fact]
    public void IluminacionSetsTheOverlayAlpha()
    {
        // Indexes 0 to 2 expect alphas 0, 50/255 and 150/255; index 3 expects 150/255 again.
        foreach ((int indice, float alfa) in new[] { (0, 0f), (1, 50f / 255f), (2, 150f / 255f), (3, 150f / 255f) })
        {
            Elegir("iluminacion_change", indice);
            Assert.Equal(alfa, escena.iluminacion.color.a);
        }
    }
}
