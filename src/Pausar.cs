/*
 * Runs the in-game pause menu. PausarGame freezes game time and audio and swaps the HUD and touch
 * joystick for the pause menu; ComtinuarGame undoes both. SplashMenu and SplashSair open
 * confirmation panels, Cancelar closes them, and IrparaMenu or SairDoJogo carry out the choice.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Pausar : MonoBehaviour
{
    public GameObject MenuObj;
    public GameObject Principal;
    public GameObject JoyTouch;
    public GameObject Menu;
    public GameObject Sair;

    public void PausarGame()
    {
        // A timeScale of 0 stops scaled time, so anything driven by Time.deltaTime stands still
        // while paused.
        Time.timeScale = 0;
        AudioListener.pause = true;

        MenuObj.SetActive(true);
        Principal.SetActive(false);
        JoyTouch.SetActive(false);
    }

    public void ComtinuarGame()
    {
        Time.timeScale = 1;
        AudioListener.pause = false;

        MenuObj.SetActive(false);
        Principal.SetActive(true);
        JoyTouch.SetActive(true);
    }

    public void SplashMenu()
    {
        Menu.SetActive(true);
        MenuObj.SetActive(false);
    }

    public void SplashSair()
    {
        if (FindObjectOfType<AdsManager>() != null)
        {
            AdsManager.Instance.ShowBanner();
        }

        Sair.SetActive(true);
        MenuObj.SetActive(false);
    }

    /// <summary>
    /// Time scale and audio pause are global and carry into the next scene, so both are restored
    /// before loading build index 2.
    /// </summary>
    public void IrparaMenu()
    {
        Time.timeScale = 1;
        AudioListener.pause = false;

        if (FindObjectOfType<AdsManager>() != null)
        {
            AdsManager.Instance.RemoveBanner();
        }

        if(FindObjectOfType<AdsManager>() != null)
        {
            AdsManager.Instance.ShowVideo();
        }

        SceneManager.LoadScene(2, LoadSceneMode.Single);
    }

    /// <summary>
    /// Removes the banner shown by SplashSair before quitting.
    /// </summary>
    public void SairDoJogo()
    {
        if (FindObjectOfType<AdsManager>() != null)
        {
            AdsManager.Instance.RemoveBanner();
        }
        Application.Quit();
    }

    /// <summary>
    /// Closes whichever confirmation panel is open and returns to the pause menu; the game stays
    /// paused.
    /// </summary>
    public void Cancelar()
    {
        Menu.SetActive(false);
        Sair.SetActive(false);

        MenuObj.SetActive(true);
    }

}
