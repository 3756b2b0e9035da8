/*
 * Picks a scene from the saved SalveNum value, loads it in the background, and shows its progress
 * on a slider under an animated loading caption. Start chooses and begins the load once, and
 * Update reads the same AsyncOperation every frame, so Update depends on Start having set Scene.
 * The caption is in Portuguese when IdiomaPrefs is 0 and in English for any other value.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Carregar : MonoBehaviour
{

    AsyncOperation Scene;
    public Text Texto;
    public GameObject SliderProgre;
    float Tp;

    void Awake()
    {
        // Screen.width / -40 is integer division, so a 1920-pixel-wide screen gives -48; the
        // height term uses float division.
        SliderProgre.GetComponent<RectTransform>().position = new Vector3(Screen.width / -40, Screen.height / 8.84765f, 0);
        SliderProgre.GetComponent<Slider>().value = 0;
    }

    void Start()
    {

        // A missing SalveNum key reads as 0, so a fresh install loads build index 5.
        if (PlayerPrefs.GetInt("SalveNum") == 0) //C1P1
        {
            Scene = SceneManager.LoadSceneAsync(5);
        }
        else if (PlayerPrefs.GetInt("SalveNum") == 1) //C2P1
        {
            Scene = SceneManager.LoadSceneAsync(8);
        }
        else if (PlayerPrefs.GetInt("SalveNum") == 2) //C4P1
        {
            Scene = SceneManager.LoadSceneAsync(9);
        }
        else if (PlayerPrefs.GetInt("SalveNum") == 3) //C3P4
        {
            Scene = SceneManager.LoadSceneAsync(8);

        }
        else if (PlayerPrefs.GetInt("SalveNum") == 4) //C4P3
        {
            Scene = SceneManager.LoadSceneAsync(10);
        }
        else
        {       //C1P3       
            Scene = SceneManager.LoadSceneAsync(7);
        }
    }

    float Progress(float loadProgress)
    {
        // Update passes Scene.progress in, so this returns p + p/9, which stretches the 0 to 0.9
        // loading range to 0 to 1: 0.45 gives 0.5 and 0.9 gives 1.0.
        return Scene.progress + 0.1f * loadProgress / 0.9f;
    }


    // Update is called once per frame
    void Update()
    {
        // Tp steps the dots every 0.2 s and resets after 0.6 s. At exactly 0.2 or 0.4 no branch
        // matches, so the previous caption stays for that frame.
        Tp += Time.deltaTime;
        SliderProgre.GetComponent<Slider>().normalizedValue = Progress(Scene.progress);

        if (PlayerPrefs.GetInt("IdiomaPrefs") == 0)
        {

            if (Tp < 0.2f)
            {
                Texto.text = "Carregando.";
            }
            if (Tp > 0.2f && Tp < 0.4f)
            {
                Texto.text = "Carregando..";
            }
            if (Tp > 0.4f && Tp < 0.6f)
            {
                Texto.text = "Carregando...";
            }
            else if (Tp > 0.6f)
            {
                Texto.text = "Carregando";

                Tp = 0;
            }
        }
        else
        {
            if (Tp < 0.2f)
            {
                Texto.text = "Loading.";
            }
            if (Tp > 0.2f && Tp < 0.4f)
            {
                Texto.text = "Loading..";
            }
            if (Tp > 0.4f && Tp < 0.6f)
            {
                Texto.text = "Loading...";
            }
            else if (Tp > 0.6f)
            {
                Texto.text = "Loading";

                Tp = 0;
            }
        }

    }
}
