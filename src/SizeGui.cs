/*
 * Sizes and positions this object's GUITexture from the screen size. Joystick mode 0 from
 * PlayerPrefs SelectJoy uses the Xd, Yd, Wd and Hd divisors, and any other mode uses the Xf, Yf,
 * Wf and Hf divisors. With UpdateRun off, the layout is applied once in Awake and the script
 * removes itself. With it on, Update reapplies the layout every frame, so it follows changes in
 * screen size.
 */
using UnityEngine;
using UnityEngine.UI;
using CnControls;

public class SizeGui : MonoBehaviour
{
    [Header("Joystick Dinamico")]
    public float Xd;
    public float Yd;
    public float Wd;
    public float Hd;
    [Header("Joystick Fixo")]
    public float Xf;
    public float Yf;
    public float Wf;
    public float Hf;

    public bool UpdateRun;
    /// <summary>
    /// Joystick mode read in Awake; Update relies on Awake having set it first.
    /// </summary>
    int Prefs;

    void Awake()
    {
        if (PlayerPrefs.HasKey("SelectJoy"))
        {
            Prefs = PlayerPrefs.GetInt("SelectJoy");
        }
        else
        {
            PlayerPrefs.SetInt("SelectJoy", 0);
            Prefs = PlayerPrefs.GetInt("SelectJoy");
        }

        if (UpdateRun == false)
        {
            if (Prefs == 0)//Dinamico
            {
                Debug.Log("Joy Dinamico");
                // Each field is half the screen minus the screen divided by its divisor. For
                // example, a 1920 pixel width with Xd 4 gives 960 - 480 = 480 for x.
                gameObject.GetComponent<GUITexture>().pixelInset = new Rect(Screen.width / 2 - Screen.width / Xd,
                            Screen.height / 2 - Screen.height / Yd,
                            Screen.width / 2 - Screen.width / Wd,
                            Screen.height / 2 - Screen.height / Hd);
            }
            else//Fixo
            {
                Debug.Log("Joy Fixo");
                gameObject.GetComponent<GUITexture>().pixelInset = new Rect(Screen.width / 2 - Screen.width / Xf,
                            Screen.height / 2 - Screen.height / Yf,
                            Screen.width / 2 - Screen.width / Wf,
                            Screen.height / 2 - Screen.height / Hf);
            }

            Destroy(this);
        }
    }
    // Update is called once per frame
    void Update()
    {
        // Only does work when UpdateRun is set, because otherwise Awake has already destroyed this
        // script.
        if (UpdateRun == true)
        {
            if (Prefs == 0)//Dinamico
            {
                gameObject.GetComponent<GUITexture>().pixelInset = new Rect(Screen.width / 2 - Screen.width / Xd,
                            Screen.height / 2 - Screen.height / Yd,
                            Screen.width / 2 - Screen.width / Wd,
                            Screen.height / 2 - Screen.height / Hd);
            }
            else//Fixo
            {
                gameObject.GetComponent<GUITexture>().pixelInset = new Rect(Screen.width / 2 - Screen.width / Xf,
                            Screen.height / 2 - Screen.height / Yf,
                            Screen.width / 2 - Screen.width / Wf,
                            Screen.height / 2 - Screen.height / Hf);
            }

        }
    }
}
