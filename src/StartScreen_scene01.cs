/*
 * Picks the first scene's opening UI. With saved progress above zero, it shows Joystick and
 * destroys Mensagem and this object. Otherwise, if NaoMostrarTutoControle is 1, it shows both
 * Joystick and Mensagem. In any other case only this component is removed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartScreen_scene01 : MonoBehaviour
{
    public GameObject Mensagem;
    public GameObject Joystick;

    void Start()
    {
        if (PlayerPrefs.GetInt("SalveNum") > 0 || PlayerPrefs.GetInt("SalveNum") > 0 && PlayerPrefs.GetInt("SelectJoy") == 1)
        {
            Joystick.SetActive(true);
            Destroy(Mensagem);
            Destroy(gameObject);
        }
        else if (PlayerPrefs.GetInt("NaoMostrarTutoControle") == 1)
        {
            Joystick.SetActive(true);
            Mensagem.SetActive(true);
            Destroy(gameObject);
        }
        else
        {
            Destroy(this);
        }
    }
}
