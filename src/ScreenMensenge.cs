/*
 * Shows a one-time message box only when the saved SalveNum equals this instance's SaveNumber.
 * While it is shown, the main screen and the touch joystick are hidden until the close button is
 * pressed. For any other value the box restores both and removes itself at once, so several
 * instances with different numbers can share a scene and only matching ones appear.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScreenMensenge : MonoBehaviour
{
    public GameObject Textos;
    public Button BtnFechar;
    public GameObject PrincipalDaTela, JoyTouch;
    public int SaveNumber;

    public string TextoPt, TextoIng;

    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("SalveNum") != SaveNumber)
        {
            Destroy(this.gameObject);
            PrincipalDaTela.SetActive(true);
            JoyTouch.SetActive(true);
        }
        else
        {
            BtnFechar.onClick.AddListener(ClickFechar);

            PrincipalDaTela.SetActive(false);
            JoyTouch.SetActive(false);
            if (PlayerPrefs.GetInt("IdiomaPrefs") == 0)
            {
                Textos.GetComponent<Text>().text = TextoPt;
            }
            else
            {
                Textos.GetComponent<Text>().text = TextoIng;
            }
        }
    }

    void ClickFechar()
    {
        PrincipalDaTela.SetActive(true);
        JoyTouch.SetActive(true);
        Destroy(this.gameObject);
    }
}
