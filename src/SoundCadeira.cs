/*
 * Plays the chair sound once when Cadeiras.Ativar first turns true. After the sound finishes, it
 * removes the AudioSource and this script.
 */
using UnityEngine;


//Controla o som da cadeiras
public class SoundCadeira : MonoBehaviour
{
    public GameObject CadeirasSound;
    bool control = true;

    private void Start()
    {
        // When PlayerPrefs porta0 is 1 and SalveNum is not 1, the sound is skipped entirely by
        // removing it at start.
        if (PlayerPrefs.GetInt("porta" + 0) == 1 && PlayerPrefs.GetInt("SalveNum") != 1)
        {
            Debug.Log("Destroy AudioSource");
            Destroy(CadeirasSound.GetComponent<AudioSource>());
            Destroy(this);
        }
    }

    void Update()
    {
        if (Cadeiras.Ativar == true && control == true)
        {
            Debug.Log("AudioSource Play");
            CadeirasSound.GetComponent<AudioSource>().Play();
            control = false;
        }

        if (Cadeiras.Ativar == true && control == false && CadeirasSound.GetComponent<AudioSource>().isPlaying == false)
        {
            Destroy(CadeirasSound.GetComponent<AudioSource>());
            Destroy(this);
        }
    }
}
