/*
 * Applies settings chosen as small integer indexes: four methods map 0 to 3 onto one exposed
 * AudioMixer parameter each, Calidad maps 0 to 2 onto Unity quality levels, and iluminacion_change
 * sets the alpha of a black Image. Any index outside a method's handled range leaves that setting
 * unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using DentedPixel;
using UnityEngine.Audio;

public class settings : MonoBehaviour
{
    [SerializeField] private AudioMixer mixer;
    [SerializeField] private Image iluminacion;
    /// <summary>
    /// Indexes 0 to 3 set "musica" to 10, 0, -10 and -99 in turn, so a higher index gives a lower
    /// value; the other three volume methods use the same table with their own parameter name.
    /// </summary>
    public void changevolumen_music(int index)
    {
        if(index == 0)
        {
            mixer.SetFloat("musica", 10F);
        }
        else if (index == 1)
        {
            mixer.SetFloat("musica", 0F);
        }
        else if (index == 2)
        {
            mixer.SetFloat("musica", -10F);
        }
        else if (index == 3)
        {
            mixer.SetFloat("musica", -99F);
        }

        return;
    }
    public void changevolumen_sonidos(int index)
    {
        if (index == 0)
        {
            mixer.SetFloat("sonidos", 10F);
        }
        else if (index == 1)
        {
            mixer.SetFloat("sonidos", 0F);
        }
        else if (index == 2)
        {
            mixer.SetFloat("sonidos", -10F);
        }
        else if (index == 3)
        {
            mixer.SetFloat("sonidos", -99F);
        }

        return;
    }
    public void changevolumen_dialogos(int index)
    {
        if (index == 0)
        {
            mixer.SetFloat("dialogos", 10F);
        }
        else if (index == 1)
        {
            mixer.SetFloat("dialogos", 0F);
        }
        else if (index == 2)
        {
            mixer.SetFloat("dialogos", -10F);
        }
        else if (index == 3)
        {
            mixer.SetFloat("dialogos", -99F);
        }

        return;
    }
    public void changevolumen_master(int index)
    {
        if (index == 0)
        {
            mixer.SetFloat("master", 10F);
        }
        else if (index == 1)
        {
            mixer.SetFloat("master", 0F);
        }
        else if (index == 2)
        {
            mixer.SetFloat("master", -10F);
        }
        else if (index == 3)
        {
            mixer.SetFloat("master", -99F);
        }

        return;
    }
    /// <summary>
    /// The order is reversed: index 0 selects quality level 3 and index 2 selects level 1, levels
    /// being positions in the project's quality list; index 3 or more changes nothing.
    /// </summary>
    public void Calidad(int index)
    {
        if(index == 0)
        {
            QualitySettings.SetQualityLevel(3);
        }
        else if (index == 1)
        {
            QualitySettings.SetQualityLevel(2);
        }
        else if (index == 2)
        {
            QualitySettings.SetQualityLevel(1);
        }        
        
    }

    /// <summary>
    /// Only alpha varies: index 1 gives 50/255 ≈ 0.196, index 2 gives 150/255 ≈ 0.588, and index 0
    /// makes the color fully transparent.
    /// </summary>
    public void iluminacion_change(int index)
    {
        if (index == 0)
        {
            iluminacion.color = new Color(0f, 0f, 0f, 0f);
        }
        else if (index == 1)
        {
            iluminacion.color = new Color(0f, 0f, 0f, 50f / 255f);
        }
        else if (index == 2)
        {
            iluminacion.color = new Color(0f, 0f, 0f, 150f / 255f);
        }

        return;
    }
}
