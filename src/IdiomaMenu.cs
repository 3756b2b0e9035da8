/*
 * Translates the main menu between Portuguese and English and highlights the label of the selected
 * language. Start writes 0 to IdiomaPrefs when the key is absent and colours the current choice
 * red. SelectPTBR and SelectING store a new choice and swap the highlight colours. Update rewrites
 * every label from IdiomaPrefs each frame, so a new selection shows on the next frame without
 * reloading the menu.
 */
using UnityEngine;
using UnityEngine.UI;

public class IdiomaMenu : MonoBehaviour
{
    public Text[] Textos;

    /// <summary>
    /// Both colours are filled in Start; until then they hold the Color default, transparent black.
    /// </summary>
    Color CorBranca, CorVermelho;
    public Text PtBR;
    public Text IngUSA;

    // Start is called before the first frame update
    void Start()
    {
        CorBranca.r = 0.725f;
        CorBranca.g = 0.725f;
        CorBranca.b = 0.725f;
        CorBranca.a = 1;
        // Red channel full and green and blue at 0.195: the highlight for the active language.
        CorVermelho.r = 255f / 255f;
        CorVermelho.g = 0.195f;
        CorVermelho.b = 0.195f;
        CorVermelho.a = 1;

        if (!PlayerPrefs.HasKey("IdiomaPrefs"))
        {
            PlayerPrefs.SetInt("IdiomaPrefs", 0);
        }

        // Only the chosen label is recoloured here; the other keeps the colour it was given in the
        // scene.
        if (PlayerPrefs.GetInt("IdiomaPrefs") == 0)
        {
            PtBR.color = CorVermelho;
        }
        else
        {
            IngUSA.color = CorVermelho;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("IdiomaPrefs") == 0)
        {
            // Textos[0] is translated only when it holds one of the known words, so whichever of
            // play or continue was put there is kept.
            if (Textos[0].text == "Play")
            {
                Textos[0].text = "Iniciar";
            }
            else if (Textos[0].text == "Continue")
            {
                Textos[0].text = "Continuar";
            }
            // The array needs at least 27 entries. Index 23 is left untouched in this branch.
            Textos[1].text = "Opções";
            Textos[2].text = "Bônus";
            Textos[3].text = "Sair";

            Textos[4].text = "Opções";
            Textos[5].text = "Salvar";
            Textos[6].text = "Padrão";

            Textos[7].text = "Qualidade";
            Textos[8].text = "Baixa";
            Textos[9].text = "Media";
            Textos[10].text = "Alta";

            Textos[11].text = "Idioma";
            Textos[12].text = "Volume";
            Textos[13].text = "Sensibilidade da câmera";
            Textos[14].text = "Voltar";
            Textos[15].text = "Bônus";
            Textos[16].text = "Jogo não recomendado para menores de 12 anos.";
            Textos[17].text = "Desenvolvimento:";
            Textos[18].text = "Avalie no google play";
            Textos[19].text = "Voltar";

            Textos[20].text = "Sair Do Jogo?";
            Textos[21].text = "Cancelar";
            Textos[22].text = "Sair";


            Textos[24].text = "Controle";

            Textos[25].text = "Controle";
            Textos[26].text = "Voltar";
        }
        else
        {
            if (Textos[0].text == "Iniciar")
            {
                Textos[0].text = "Play";
            }
            else if (Textos[0].text == "Continuar")
            {
                Textos[0].text = "Continue";
            }
            Textos[1].text = "Settings";
            Textos[2].text = "Credits";
            Textos[3].text = "Quit";

            Textos[4].text = "Settings";
            Textos[5].text = "Save";
            Textos[6].text = "Deffalt";

            Textos[7].text = "Quality";
            Textos[8].text = "Low";
            Textos[9].text = "Medium";
            Textos[10].text = "High";

            Textos[11].text = "Language";
            Textos[12].text = "Sound Volume";
            Textos[13].text = "Camera sensitivity";
            Textos[14].text = "Back";
            Textos[15].text = "Credits";
            Textos[16].text = "Game not recommended for children under 12 years.";
            Textos[17].text = "Development:";
            Textos[18].text = "Evaluation for the game";
            Textos[19].text = "Back";

            Textos[20].text = "Quit the game?";
            Textos[21].text = "Cancel";
            Textos[22].text = "Quit";


            Textos[24].text = "Joystick";
            Textos[25].text = "Joystick Mode";
            Textos[26].text = "Back";
            // The save status text is translated only from Portuguese to English, and only when it
            // holds one of the two known messages; any other text there is kept.
            if (Textos[23].text == "Configurações salvas!")
            {
                Textos[23].text = "Saved!";
            }
            else if (Textos[23].text == "Configurações não salvas!")
            {
                Textos[23].text = "Unsaved!";
            }
        }

    }

    /// <summary>
    /// The preference is written at once and Update applies it on the next frame. Scripts that read
    /// it only in Start, such as PauseIdioma, use the new value the next time they start.
    /// </summary>
    public void SelectPTBR()
    {
        PtBR.color = CorVermelho;
        IngUSA.color = CorBranca;
        PlayerPrefs.SetInt("IdiomaPrefs", 0);
    }

    public void SelectING()
    {
        PtBR.color = CorBranca;
        IngUSA.color = CorVermelho;
        PlayerPrefs.SetInt("IdiomaPrefs", 1);
    }
}
