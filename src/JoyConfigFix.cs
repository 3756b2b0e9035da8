/*
 * Runs once at start to pick the joystick layout from PlayerPrefs SelectJoy, storing 0 when the
 * key is missing, then removes itself.
 */
using UnityEngine;
using UnityEngine.UI;
using CnControls;

public class JoyConfigFix : MonoBehaviour
{
    public GameObject JoyTap;
    public GameObject JoyTouchL;
    public GameObject JoyStick;
    int Prefs;
    Color color;
    // Start is called before the first frame update
    void Start()
    {
        color.r = 1;
        color.g = 1;
        color.b = 1;

        if (PlayerPrefs.HasKey("SelectJoy")){
           Prefs = PlayerPrefs.GetInt("SelectJoy");
        }else{
            PlayerPrefs.SetInt("SelectJoy",0);
            Prefs = PlayerPrefs.GetInt("SelectJoy");
        }

        // Mode 0 shows JoyStick, hides JoyTap and makes JoyTouchL fully transparent white. Any
        // other value shows JoyTap, hides JoyStick and makes JoyTouchL opaque.
        if(Prefs == 0){ // Dinamico
        color.a = 0;
        JoyTap.SetActive(false);
        JoyStick.SetActive(true);
        JoyTouchL.GetComponent<GUITexture>().color = color;
        }else{ // Fixo
        color.a = 1;    
        JoyTap.SetActive(true);
        JoyStick.SetActive(false);
        JoyTouchL.GetComponent<GUITexture>().color = color;
        }

        Destroy(this);
    }

}
