/*
 * Shows the control hints in the chosen language for four seconds, then hands over to the real
 * controls. Start hides the joystick and pad and fills the hint labels. Update counts time, and
 * past four seconds it turns on ConfigSensi and both controls and destroys this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlTurorial_idioma : MonoBehaviour
{
    public GameObject[] Textos;
    public GameObject ConfigSensi;
    public GameObject JoyStick;
    public GameObject JoyPad;

    float Tempo;
    // Start is called before the first frame update
    void Start()
    {
        JoyStick.SetActive(false);
        JoyPad.SetActive(false);
        if (PlayerPrefs.GetInt("IdiomaPrefs") == 0)
        {
            Textos[0].GetComponent<Text>().text = "'Andar'";
            Textos[1].GetComponent<Text>().text = "'Visão'";
            Textos[2].GetComponent<Text>().text = "'Pausar'";
            // Entries 3 and 4 may be left empty, but the array still needs at least five slots.
            if (Textos[3] != null)
            {
                Textos[3].GetComponent<Text>().text = "'Correr'";
            }
            if (Textos[4] != null)
            {
                Textos[4].GetComponent<Text>().text = "'Correr'";
            }
        }
        else
        {
            Textos[0].GetComponent<Text>().text = "'to move'";
            Textos[1].GetComponent<Text>().text = "'Your vision'";
            Textos[2].GetComponent<Text>().text = "'Pause'";
            if (Textos[3] != null)
            {
                Textos[3].GetComponent<Text>().text = "'Run'";
            }
            if (Textos[4] != null)
            {
                Textos[4].GetComponent<Text>().text = "'Run'";
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        Tempo += Time.deltaTime;
        // The object is only destroyed at the end of this frame, so the controls are switched on
        // here just once.
        if (Tempo > 4)
        {
            ConfigSensi.SetActive(true);
            JoyStick.SetActive(true);
            JoyPad.SetActive(true);
            Destroy(this.gameObject);
        }

    }
}
