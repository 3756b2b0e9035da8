/*
 * Runs the death screen. The title and buttons are labelled from IdiomaPrefs (0 gives Portuguese,
 * anything else English), and a banner shows while the screen is open. The player can replay,
 * which loads build index 4, or go to the menu, which loads build index 2.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MorteScene : MonoBehaviour
{
    public GameObject Titulo;
    public GameObject BtnJogar;
    public GameObject BtnMenu;
    public GameObject SoundDestroy;

    void Start()
    {
        if (PlayerPrefs.GetInt("IdiomaPrefs") == 0)
        {
            BtnJogar.GetComponent<Text>().text = "Jogar";
            BtnMenu.GetComponent<Text>().text = "Menu";
            Titulo.GetComponent<Text>().text = "Morto";
        }
        else
        {
            BtnJogar.GetComponent<Text>().text = "Play";
            BtnMenu.GetComponent<Text>().text = "Menu";
            Titulo.GetComponent<Text>().text = "Dead";
        }
        if (FindObjectOfType<AdsManager>() != null)
        {
            AdsManager.Instance.ShowBanner();
        }
    }

    /// <summary>
    /// Removes the banner before leaving, because ShowBanner was called in Start.
    /// </summary>
    public void Jogar()
    {
        if (FindObjectOfType<AdsManager>() != null)
        {
            AdsManager.Instance.RemoveBanner();
        }
        SceneManager.LoadScene(4, LoadSceneMode.Single);
    }
    /// <summary>
    /// Removes the banner and requests a video ad when an AdsManager exists, then destroys
    /// SoundDestroy before loading build index 2.
    /// </summary>
    public void Menu()
    {
        if (FindObjectOfType<AdsManager>() != null)
        {
            AdsManager.Instance.RemoveBanner();
        }
        if (FindObjectOfType<AdsManager>() != null)
        {
            AdsManager.Instance.ShowVideo();
        }
        Destroy(SoundDestroy);
        SceneManager.LoadScene(2, LoadSceneMode.Single);
    }

}
