using UnityEngine;

/// <summary>
/// Plays the menu's sounds: each sound is an object holding an AudioSource.
/// </summary>
public class Sonidos : MonoBehaviour
{
    public void Sonido(GameObject sonido, Vector3 posicion, float volumen)
    {
        AudioSource fuente = sonido.GetComponent<AudioSource>();
        sonido.transform.position = posicion;
        fuente.volume = volumen;
        fuente.Play();
    }
}
