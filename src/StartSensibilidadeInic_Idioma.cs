/*
 * Sets the two camera-sensitivity prompts once in Portuguese or English from IdiomaPrefs, then
 * removes this component; the texts stay.
 */
using UnityEngine;
using UnityEngine.UI;

public class StartSensibilidadeInic_Idioma : MonoBehaviour
{
    public Text Texto1;
    public Text Texto2;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("IdiomaPrefs") == 0)
        {
            Texto1.text = "Defina a sensibilidade da câmera e click em 'ok'.";
            Texto2.text = "movimente-a para testar.\nisso poderá ser alterado novamente no menu!";
        }
        else
        {
            Texto1.text = "set the camera sensitivity and click 'ok'.";
            Texto2.text = "move it to test.\nthis can be changed again in the initial menu!";
        }
        Destroy(this);
    }
}
