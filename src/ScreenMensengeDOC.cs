/*
 * Always shows its message box on start and hides the main screen and touch joystick; the close
 * button restores them and destroys the box.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScreenMensengeDOC : MonoBehaviour
{
    public Button BtnFechar;
    public GameObject PrincipalDaTela, JoyTouch;

    // Start is called before the first frame update
    void Start()
    {
        BtnFechar.onClick.AddListener(ClickFechar);

        PrincipalDaTela.SetActive(false);
        JoyTouch.SetActive(false);
    }

    void ClickFechar()
    {
        PrincipalDaTela.SetActive(true);
        JoyTouch.SetActive(true);
        Destroy(this.gameObject);
    }
}
