/*
 * Fills the pause-menu labels once in the language stored in IdiomaPrefs, after logging the
 * current SalveNum.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseIdioma : MonoBehaviour
{
    /// <summary>
    /// Needs at least ten entries, because indexes 0 to 9 are all written.
    /// </summary>
    public Text[] Textos;
    // Start is called before the first frame update
    void Start()
    {
        Debug.Log("SalveNum = " + PlayerPrefs.GetInt("SalveNum"));
        if (PlayerPrefs.GetInt("IdiomaPrefs") == 0)
        {
            Textos[0].text = "Pausa";
            Textos[1].text = "Continuar";
            Textos[2].text = "Menu";
            Textos[3].text = "Sair";
            Textos[4].text = "Menu";
            Textos[5].text = "Cancelar";
            Textos[6].text = "ir para o menu?";
            Textos[7].text = "Sair";
            Textos[8].text = "Cancelar";
            Textos[9].text = "Sair do jogo?";
        }
        else
        {
            Textos[0].text = "Pause";
            Textos[1].text = "Continue";
            Textos[2].text = "Menu";
            Textos[3].text = "Quit";
            Textos[4].text = "Menu";
            Textos[5].text = "Cancel";
            Textos[6].text = "Go to the menu?";
            Textos[7].text = "Quit";
            Textos[8].text = "Cancel";
            Textos[9].text = "Quit the game?";
        }
        // Removes only this component after the one-time setup; the texts it set stay on their
        // Text objects.
        Destroy(this);
    }
}
