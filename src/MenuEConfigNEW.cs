/*
 * Runs the main menu. Start loads saved settings from PlayerPrefs, writing defaults for any
 * missing key; it then applies the graphics quality, highlights the chosen option, and calls
 * Normalize so that only the main page shows. Button handlers turn groups of GameObjects on and
 * off to move between the main page, options, control screen, bonus page and exit dialog. Edits on
 * the options page take effect at once but are stored only by Opcoes_Salvar, and Opcoes_Voltar
 * reloads the saved values. Update keeps the master volume, the Y sensitivity slider and the
 * control description in step.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuEConfigNEW : MonoBehaviour
{
    /// <summary>
    /// Grey (0.725 on each channel) marks unselected quality labels; ColorClickDown, red (1, 0.195,
    /// 0.195), marks the selected one. Both are filled in Start before any label is colored.
    /// </summary>
    private Color ColorClickUp;
    private Color ColorClickDown;

    public GameObject NomeGame;
    [Space(5)]
    [Header("Principal")]
    public GameObject Iniciar_Continuar;
    public GameObject Opcoes;
    public GameObject Bonus;
    public GameObject Sair;
    [Space(5)]

    [Header("Opcoes")]
    public GameObject NomeOpcoes;
    public GameObject SalvarOpcoes;
    public GameObject ControleOpcoes;

    public GameObject Padrao;
    public GameObject GraficoObj;
    public Text BaixaQualidadeText;
    public Text MediaQualidadeText;
    public Text AltaQualidadeText;
    /// <summary>
    /// Quality shown on screen: 0 is low, 1 medium, 2 high. It can differ from the saved
    /// GraficoPreference until Opcoes_Salvar runs.
    /// </summary>
    private int GraficoValor;
    public GameObject IdiomaNome;
    public GameObject Volume;
    public GameObject SensibilidadeCamera;
    public Slider controlX;
    public Slider controlY;
    public GameObject VoltarOpcoes;
    /// <summary>
    /// Default master volume, used when ConfigVolume is missing and by Opcoes_Padrao; the slider
    /// clamps it to its own range.
    /// </summary>
    private float voL = 1.75f;

    [Space(10)]
    public GameObject TelaControle;
    public GameObject DescrisãoDoControle;
    [Space(5)]

    [Header("Bonus")]
    public GameObject NomeBonus;
    public GameObject Politica;
    public GameObject VoltarBonus;
    [Space(5)]

    [Header("Sair Dialog")]
    public GameObject SairDialog;
    public GameObject MsgSalveNoSalve;
    /// <summary>
    /// Seconds left before the save-status message hides; it counts down in Update only while the
    /// message is visible.
    /// </summary>
    private float TpMsg;

    void Start()
    {
        ColorClickUp.r = 0.725f;
        ColorClickUp.g = 0.725f;
        ColorClickUp.b = 0.725f;
        ColorClickUp.a = 1f;
        ColorClickDown.r = 1f;
        ColorClickDown.g = 0.195f;
        ColorClickDown.b = 0.195f;
        ColorClickDown.a = 1f;

        // ContinueSN 0 labels the first button for a new game, and so does a missing key, because
        // GetInt then returns 0; any other value labels it as continue.
        if (PlayerPrefs.GetInt("ContinueSN")==0)
        {
            Iniciar_Continuar.GetComponentInChildren<Text>().text = "Iniciar";
        }
        else
        {
            Iniciar_Continuar.GetComponentInChildren<Text>().text = "Continuar";
        }

        if (PlayerPrefs.HasKey("ConfigVolume") == true)
        {
            Volume.GetComponent<Slider>().value = PlayerPrefs.GetFloat("ConfigVolume");
        }
        else
        {
            Volume.GetComponent<Slider>().value = voL;
            PlayerPrefs.SetFloat("ConfigVolume", voL);
        }
        // With no saved X sensitivity, both sliders start at 70% of their range (a 0–10 slider
        // gets 7), and that value is saved as SensibilidadeX.
        if (PlayerPrefs.HasKey("SensibilidadeX") == true)
        {            
            controlX.value = PlayerPrefs.GetFloat("SensibilidadeX");
        }
        else
        {
            controlX.normalizedValue = 0.7f;
            controlY.normalizedValue = controlX.normalizedValue;
            PlayerPrefs.SetFloat("SensibilidadeX", controlX.value);
        }
        // When SensibilidadeY is missing, controlY's current value is saved; after the block
        // above, that is the same 70% position.
        if (PlayerPrefs.HasKey("SensibilidadeY") == true)
        {            
            controlY.value = PlayerPrefs.GetFloat("SensibilidadeY");
        }
        else
        {          
            PlayerPrefs.SetFloat("SensibilidadeY", controlY.value);
        }

        // A missing preference defaults to medium (1). Any saved value other than 0 or 1, such as
        // 5, takes the last branch and sets quality level 2.
        if (PlayerPrefs.HasKey("GraficoPreference") == true)
        {
            GraficoValor = PlayerPrefs.GetInt("GraficoPreference");
        }
        else
        {
            GraficoValor = 1;
            PlayerPrefs.SetInt("GraficoPreference", 1);
        }
        if (GraficoValor == 0)
        {
            BaixaQualidadeText.color = ColorClickDown;
            MediaQualidadeText.color = ColorClickUp;
            AltaQualidadeText.color = ColorClickUp;
            QualitySettings.SetQualityLevel(0);
        }
        else if(GraficoValor == 1)
        {
            BaixaQualidadeText.color = ColorClickUp;
            MediaQualidadeText.color = ColorClickDown;
            AltaQualidadeText.color = ColorClickUp;
            QualitySettings.SetQualityLevel(1);
        }
        else
        {
            BaixaQualidadeText.color = ColorClickUp;
            MediaQualidadeText.color = ColorClickUp;
            AltaQualidadeText.color = ColorClickDown;
            QualitySettings.SetQualityLevel(2);
        }

        // Runs last, so the starting page does not depend on which objects were left active in the
        // scene.
        Normalize();
    }

    void Update()
    {
        // The slider drives the global listener volume every frame, so a change is heard at once,
        // before saving.
        AudioListener.volume = Volume.GetComponent<Slider>().value;

        // While the message is visible it counts down; with TpMsg at 1.5 it hides after 1.5
        // seconds of scaled time.
        if (MsgSalveNoSalve.activeSelf == true && TpMsg>0)
        {
            TpMsg -= Time.deltaTime;
        }
        if (MsgSalveNoSalve.activeSelf == true && TpMsg<=0)
        {
            MsgSalveNoSalve.SetActive(false);
        }

        // Y sensitivity always copies X by normalized position, so only controlX is compared in
        // Opcoes_Voltar and Opcoes_Salvar.
        controlY.normalizedValue = controlX.normalizedValue;

        // SelectJoy 0, also the value when the key is unset, selects the dynamic joystick text.
        // IdiomaPrefs 0 gives Portuguese and any other value English. The text is rewritten every
        // frame, so it follows the Fixo/Dinamico buttons at once.
        if (PlayerPrefs.GetInt("SelectJoy") == 0)
        {
            if (PlayerPrefs.GetInt("IdiomaPrefs") == 0)
                DescrisãoDoControle.GetComponent<Text>().text = "Descrição para Joystick Dinâmico: Este modo ajusta a posição do joystick de acordo com a posição de seu dedo.";
            else
                DescrisãoDoControle.GetComponent<Text>().text = "Dynamic Joystick Description: This mode adjusts the position of the joystick according to the position of your finger.";
        }
        else
        {
            if (PlayerPrefs.GetInt("IdiomaPrefs") == 0)
                DescrisãoDoControle.GetComponent<Text>().text = "Descrição para Joystick Fixo: Este modo fica em uma posição fixa na tela. Para correr, arraste o dedo para cima do botão 'correr' enquanto estiver andando, sem tirar o dedo da tela.";
            else
                DescrisãoDoControle.GetComponent<Text>().text = "Fixed Joystick Description: This mode is set to a fixed position on the screen. To run, drag your finger over the 'run' button while walking";
        }
    }

    /// <summary>
    /// Loads build index 4 in place of the menu scene; both branches use the same index.
    /// </summary>
    public void Principal_Iniciar()
    {
        if (PlayerPrefs.GetInt("ContinueSN") == 0)
        {
            SceneManager.LoadScene(4, LoadSceneMode.Single);
        }
        else
        {
            SceneManager.LoadScene(4, LoadSceneMode.Single);
        }
    }

    /// <summary>
    /// Replaces the main page with the options page; Opcoes_Voltar reverses this.
    /// </summary>
    public void Principal_Opcoes()
    {
        NomeGame.SetActive(false);
        Iniciar_Continuar.SetActive(false);
        Opcoes.SetActive(false);
        Bonus.SetActive(false);
        Sair.SetActive(false);

        NomeOpcoes.SetActive(true);
        GraficoObj.SetActive(true);
        IdiomaNome.SetActive(true);
        SalvarOpcoes.SetActive(true);
        ControleOpcoes.SetActive(true);
        Padrao.SetActive(true);
        Volume.SetActive(true);
        SensibilidadeCamera.SetActive(true);
        VoltarOpcoes.SetActive(true);
    }

    /// <summary>
    /// Opens the bonus page. AdsManager.Instance is used only after FindObjectOfType finds an
    /// AdsManager in the scene, and Bonus_Voltar removes the banner again.
    /// </summary>
    public void Principal_Bonus()
    {
        NomeGame.SetActive(false);
        Iniciar_Continuar.SetActive(false);
        Opcoes.SetActive(false);
        Bonus.SetActive(false);
        Sair.SetActive(false);

        NomeBonus.SetActive(true);
        VoltarBonus.SetActive(true);
        if (FindObjectOfType<AdsManager>() != null)
        {
            AdsManager.Instance.ShowBanner();
        }
    }

    /// <summary>
    /// Replaces the main page with the exit confirmation and shows a banner; Dialog_Sair quits and
    /// Dialog_Cancelar returns.
    /// </summary>
    public void Principal_Sair()
    {
        NomeGame.SetActive(false);
        Iniciar_Continuar.SetActive(false);
        Opcoes.SetActive(false);
        Bonus.SetActive(false);
        Sair.SetActive(false);

        SairDialog.SetActive(true);
        if (FindObjectOfType<AdsManager>() != null)
        {
            AdsManager.Instance.ShowBanner();
        }
    }

    /// <summary>
    /// Swaps the options page for the control selection screen; Opcoes_SplashControle_Voltar
    /// restores it.
    /// </summary>
    public void Opcoes_Controle()
    {
        NomeOpcoes.SetActive(false);
        GraficoObj.SetActive(false);
        IdiomaNome.SetActive(false);
        SalvarOpcoes.SetActive(false);
        ControleOpcoes.SetActive(false);

        Padrao.SetActive(false);
        Volume.SetActive(false);
        SensibilidadeCamera.SetActive(false);
        VoltarOpcoes.SetActive(false);

        TelaControle.SetActive(true);
    }
    /// <summary>
    /// Writes the fixed joystick choice (SelectJoy 1) straight away, independent of Opcoes_Salvar,
    /// and vibrates the device as feedback.
    /// </summary>
    public void Opcoes_SplashControle_Fixo()
    {
        PlayerPrefs.SetInt("SelectJoy", 1);
        Handheld.Vibrate();
    }
    public void Opcoes_SplashControle_Dinamico()
    {
        PlayerPrefs.SetInt("SelectJoy", 0);
        Handheld.Vibrate();
    }
    public void Opcoes_SplashControle_Voltar()
    {
        NomeOpcoes.SetActive(true);
        GraficoObj.SetActive(true);
        IdiomaNome.SetActive(true);
        SalvarOpcoes.SetActive(true);
        ControleOpcoes.SetActive(true);

        Padrao.SetActive(true);
        Volume.SetActive(true);
        SensibilidadeCamera.SetActive(true);
        VoltarOpcoes.SetActive(true);

        TelaControle.SetActive(false);
    }

    /// <summary>
    /// Puts the defaults on screen: medium quality, volume voL, and X sensitivity at 70%, with Y
    /// following in Update. Nothing is written to PlayerPrefs, so the defaults last only if
    /// Opcoes_Salvar is pressed.
    /// </summary>
    public void Opcoes_Padrao()
    {
        GraficoValor = 1;
        Volume.GetComponent<Slider>().value = voL;
        controlX.normalizedValue = 0.7f;
        if (GraficoValor == 0)
        {
            BaixaQualidadeText.color = ColorClickDown;
            MediaQualidadeText.color = ColorClickUp;
            AltaQualidadeText.color = ColorClickUp;
            QualitySettings.SetQualityLevel(0);
        }
        else if (GraficoValor == 1)
        {
            BaixaQualidadeText.color = ColorClickUp;
            MediaQualidadeText.color = ColorClickDown;
            AltaQualidadeText.color = ColorClickUp;
            QualitySettings.SetQualityLevel(1);
        }
        else
        {
            BaixaQualidadeText.color = ColorClickUp;
            MediaQualidadeText.color = ColorClickUp;
            AltaQualidadeText.color = ColorClickDown;
            QualitySettings.SetQualityLevel(2);
        }
    }

    /// <summary>
    /// Leaves the options page. If X sensitivity, volume or quality differs from its saved value,
    /// an unsaved-changes message shows for 1.5 seconds.
    /// </summary>
    public void Opcoes_Voltar()
    {
        if (controlX.value != PlayerPrefs.GetFloat("SensibilidadeX") || Volume.GetComponent<Slider>().value != PlayerPrefs.GetFloat("ConfigVolume") || GraficoValor != PlayerPrefs.GetInt("GraficoPreference"))
        {
            TpMsg = 1.5f ;
            MsgSalveNoSalve.GetComponent<Text>().text = "Configurações não salvas!";
            MsgSalveNoSalve.SetActive(true);
        }

        NomeGame.SetActive(true);
        Iniciar_Continuar.SetActive(true);
        Opcoes.SetActive(true);
        Bonus.SetActive(true);
        Sair.SetActive(true);

        NomeOpcoes.SetActive(false);
        GraficoObj.SetActive(false);
        IdiomaNome.SetActive(false);
        SalvarOpcoes.SetActive(false);
        ControleOpcoes.SetActive(false);

        Padrao.SetActive(false);
        Volume.SetActive(false);
        SensibilidadeCamera.SetActive(false);
        VoltarOpcoes.SetActive(false);

        //Retornar as configurações anteriores caso não estejam salvas
        if (PlayerPrefs.HasKey("GraficoPreference") == true) {

            // Start guarantees that GraficoPreference exists, so after Start this block always
            // reloads all four saved values.
            GraficoValor = PlayerPrefs.GetInt("GraficoPreference");
            Volume.GetComponent<Slider>().value = PlayerPrefs.GetFloat("ConfigVolume");
            controlX.value = PlayerPrefs.GetFloat("SensibilidadeX");
            controlY.value = PlayerPrefs.GetFloat("SensibilidadeY");
        }

        // Reapplies the restored level, because the quality buttons change QualitySettings as soon
        // as they are clicked.
        if (GraficoValor == 0)
        {
            BaixaQualidadeText.color = ColorClickDown;
            MediaQualidadeText.color = ColorClickUp;
            AltaQualidadeText.color = ColorClickUp;
            QualitySettings.SetQualityLevel(0);
        }
        else if (GraficoValor == 1)
        {
            BaixaQualidadeText.color = ColorClickUp;
            MediaQualidadeText.color = ColorClickDown;
            AltaQualidadeText.color = ColorClickUp;
            QualitySettings.SetQualityLevel(1);
        }
        else
        {
            BaixaQualidadeText.color = ColorClickUp;
            MediaQualidadeText.color = ColorClickUp;
            AltaQualidadeText.color = ColorClickDown;
            QualitySettings.SetQualityLevel(2);
        }
    }

    /// <summary>
    /// Applies low quality at once and highlights its label; Opcoes_Salvar is needed to keep it.
    /// </summary>
    public void Opcoes_QualidadeBaixa()
    {
        GraficoValor = 0;
        BaixaQualidadeText.color = ColorClickDown;
        MediaQualidadeText.color = ColorClickUp;
        AltaQualidadeText.color = ColorClickUp;
        QualitySettings.SetQualityLevel(0);
    }

    public void Opcoes_QualidadeMedia()
    {
        GraficoValor = 1;
        BaixaQualidadeText.color = ColorClickUp;
        MediaQualidadeText.color = ColorClickDown;
        AltaQualidadeText.color = ColorClickUp;
        QualitySettings.SetQualityLevel(1);
    }

    public void Opcoes_QualidadeAlta()
    {
        GraficoValor = 2;
        BaixaQualidadeText.color = ColorClickUp;
        MediaQualidadeText.color = ColorClickUp;
        AltaQualidadeText.color = ColorClickDown;
        QualitySettings.SetQualityLevel(2);
    }

    /// <summary>
    /// The confirmation shows only when something changed, but all four values are written either
    /// way.
    /// </summary>
    public void Opcoes_Salvar()
    {
        if (controlX.value != PlayerPrefs.GetFloat("SensibilidadeX") || Volume.GetComponent<Slider>().value != PlayerPrefs.GetFloat("ConfigVolume") || GraficoValor != PlayerPrefs.GetInt("GraficoPreference"))
        {
            TpMsg = 1.5f ;
            MsgSalveNoSalve.GetComponent<Text>().text = "Configurações salvas!";
            MsgSalveNoSalve.SetActive(true);
        }

        PlayerPrefs.SetInt("GraficoPreference", GraficoValor);
        PlayerPrefs.SetFloat("ConfigVolume", Volume.GetComponent<Slider>().value);
        PlayerPrefs.SetFloat("SensibilidadeX", controlX.value);
        PlayerPrefs.SetFloat("SensibilidadeY", controlY.value);

    }

    /// <summary>
    /// Returns from the bonus page to the main page and removes the banner that Principal_Bonus
    /// showed.
    /// </summary>
    public void Bonus_Voltar()
    {
        NomeGame.SetActive(true);
        Iniciar_Continuar.SetActive(true);
        Opcoes.SetActive(true);
        Bonus.SetActive(true);
        Sair.SetActive(true);

        NomeBonus.SetActive(false);
        VoltarBonus.SetActive(false);
        if (FindObjectOfType<AdsManager>() != null)
        {
            AdsManager.Instance.RemoveBanner();
        }
    }

    /// <summary>
    /// Politica overlays the bonus page; the open and close handlers only toggle it.
    /// </summary>
    public void Bonus_policyOpen()
    {
        Politica.SetActive(true);
    }

    public void Bonus_policyClose()
    {
        Politica.SetActive(false);
    }

    /// <summary>
    /// Opens the privacy policy page through Application.OpenURL.
    /// </summary>
    public void Bonus_policyLink()
    {
        Application.OpenURL("http://privacy.example/Politica_Privacidade_HOE.html");
    }

    /// <summary>
    /// Opens the store page for rating through Application.OpenURL.
    /// </summary>
    public void Bonus_Avaliar()
    {
        Application.OpenURL("market://details?id=com.EvmeLin.HorrorHouse");
    }

    /// <summary>
    /// Removes the banner before quitting; Application.Quit has no effect in the editor.
    /// </summary>
    public void Dialog_Sair()
    {
        if (FindObjectOfType<AdsManager>() != null)
        {
            AdsManager.Instance.RemoveBanner();
        }
        Application.Quit();
    }
    /// <summary>
    /// Closes the exit dialog, restores the main page and removes the banner shown by
    /// Principal_Sair.
    /// </summary>
    public void Dialog_Cancelar()
    {
        NomeGame.SetActive(true);
        Iniciar_Continuar.SetActive(true);
        Opcoes.SetActive(true);
        Bonus.SetActive(true);
        Sair.SetActive(true);

        SairDialog.SetActive(false);
        if (FindObjectOfType<AdsManager>() != null)
        {
            AdsManager.Instance.RemoveBanner();
        }
    }

    /// <summary>
    /// Shows the main page and hides every options, control, bonus, policy and exit-dialog object.
    /// </summary>
    void Normalize()
    {
        NomeGame.SetActive(true);
        Iniciar_Continuar.SetActive(true);
        Opcoes.SetActive(true);
        Bonus.SetActive(true);
        Sair.SetActive(true);

        NomeOpcoes.SetActive(false);
        GraficoObj.SetActive(false);
        IdiomaNome.SetActive(false);
        SalvarOpcoes.SetActive(false);
        ControleOpcoes.SetActive(false);

        Padrao.SetActive(false);
        Volume.SetActive(false);
        SensibilidadeCamera.SetActive(false);
        VoltarOpcoes.SetActive(false);

        TelaControle.SetActive(false);

        NomeBonus.SetActive(false);
        VoltarBonus.SetActive(false);

        Politica.SetActive(false);

        SairDialog.SetActive(false);

    }
}
