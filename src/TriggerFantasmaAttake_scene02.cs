/*
 * Runs a ghost scare and then a fade out. Trigger entry hides the main UI, shows BlackScreen and
 * removes fantasma2. After 0.35 s of black, Update plays the sound and swaps to fantasma2Screen.
 * After 0.6 s more, colorScreen fades BlackScreen back in and loads scene 11 when the sound ends.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TriggerFantasmaAttake_scene02 : MonoBehaviour
{
    public GameObject fantasma2;
    public GameObject fantasma2Screen, BlackScreen, JoyTouch, PrincipalScreen;
    bool atvFantScreen;
    bool cor;
    /// <summary>
    /// RGB stays at zero, so this is black and only alpha changes.
    /// </summary>
    Color color;
    float tp;

    private void Start()
    {
        color.a = 1;
    }

    void Update()
    {
        if(tp >= .35f)
        {
            atvFantScreen = true;
        }

        if(atvFantScreen == false)
        {
            if (tp <= .35f && BlackScreen.activeSelf == true)
                tp += Time.deltaTime;
        }

        // Runs once, on the frame the black delay ends; tp is reset so it can time the ghost
        // screen next.
        if(atvFantScreen == true && fantasma2Screen.activeSelf == false)
        {
            GetComponent<AudioSource>().Play();
            fantasma2Screen.SetActive(true);
            BlackScreen.SetActive(false);
            color.a = 0;
            tp = 0;
        }

        if(atvFantScreen == true && fantasma2Screen.activeSelf == true)
        {
            // cor never clears, so once 0.6 s have passed colorScreen runs every later frame.
            if(tp >= .6f)
            {
                cor = true;
            } else
            {
                tp += Time.deltaTime;
            }
        }

        if (cor == true)
        {
            colorScreen();
        }
    }

    void colorScreen()
    {
        BlackScreen.GetComponent<Image>().color = color;
        BlackScreen.SetActive(true);

        // Alpha rises by deltaTime / 1.5, reaching 1 after about 1.5 s; only then, once the sound
        // is over, does scene 11 load.
        if (color.a < 1)
            color.a += Time.deltaTime / 1.5f;
        else if (GetComponent<AudioSource>().isPlaying == false)
            SceneManager.LoadScene(11);
    }

    void OnTriggerEnter()
    {
        PrincipalScreen.SetActive(false);
        JoyTouch.SetActive(false);
        BlackScreen.SetActive(true);
        Destroy(fantasma2);
    }
}
