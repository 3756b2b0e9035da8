/*
 * Tests the main menu and language scripts: Menu builds MenuEConfigNEW with adjusted slider
 * ranges, and Language builds IdiomaMenu over 27 fresh labels. Panel methods are called directly
 * and checked at once, while values that follow sliders or PlayerPrefs need an Engine.Frame first.
 * Opening links and quitting are checked through console output captured by Log, and starting a
 * game through the active scene index.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest
{
    // The volume slider's range holds the 1.75 default; Y's range differs from X's.
    static MenuEConfigNEW Menu()
    {
        var menu = Make<MenuEConfigNEW>();
        menu.Volume.GetComponent<Slider>().maxValue = 2;
        // A slider's default range is 0 to 1, which holds X's default of 0.7; Y's range up to 10
        // holds its default of 7.
        menu.controlY.maxValue = 10;
        return menu;
    }

    static IdiomaMenu Language()
    {
        return Make<IdiomaMenu>(l => l.Textos = Labels(27));
    }

    [Fact]
    public void MenuNavigatesPanelsLinksAdsQuitAndStart()
    {
        // The AdsManager exists before the menu, so the menu can raise and lower its banner. The
        // next test covers a menu with no AdsManager.
        var ads = Ads();
        var m = Menu();
        Engine.Frame(0.1f);
        Assert.True(m.Opcoes.activeSelf);
        Assert.False(m.NomeOpcoes.activeSelf);

        m.Principal_Opcoes();
        Assert.False(m.Opcoes.activeSelf);
        Assert.True(m.NomeOpcoes.activeSelf);
        m.Opcoes_Controle();
        Assert.True(m.TelaControle.activeSelf);
        Assert.False(m.NomeOpcoes.activeSelf);
        m.Opcoes_SplashControle_Voltar();
        Assert.False(m.TelaControle.activeSelf);
        Assert.True(m.NomeOpcoes.activeSelf);
        m.Opcoes_Voltar();
        Assert.True(m.Opcoes.activeSelf);
        Assert.False(m.NomeOpcoes.activeSelf);

        m.Principal_Bonus();
        Assert.True(m.NomeBonus.activeSelf);
        Assert.True(ads.BannerUp);
        m.Bonus_policyOpen();
        Assert.True(m.Politica.activeSelf);
        m.Bonus_policyClose();
        Assert.False(m.Politica.activeSelf);
        // Each call should print an OpenURL line: one for the privacy page and one for the store
        // listing.
        var links = Log(() => { m.Bonus_policyLink(); m.Bonus_Avaliar(); });
        Assert.Contains("OpenURL http://privacy.example/Politica_Privacidade_HOE.html", links);
        Assert.Contains("OpenURL market://details?id=", links);
        m.Bonus_Voltar();
        Assert.False(m.NomeBonus.activeSelf);
        Assert.False(ads.BannerUp);

        m.Principal_Sair();
        Assert.True(m.SairDialog.activeSelf);
        Assert.True(ads.BannerUp);
        // Cancelling the quit dialog hides it and lowers the banner. Confirming prints Quit and
        // leaves the banner down.
        m.Dialog_Cancelar();
        Assert.False(m.SairDialog.activeSelf);
        Assert.True(m.Sair.activeSelf);
        Assert.False(ads.BannerUp);
        m.Principal_Sair();
        Assert.Contains("Quit", Log(m.Dialog_Sair));
        Assert.False(ads.BannerUp);

        // Starting the game loads build index 4, which is visible after the next frame.
        m.Principal_Iniciar();
        Engine.Frame(0.1f);
        Assert.Equal(4, Scene);
    }

    [Fact]
    public void MenuWithoutAnAdsManagerStillSwitchesPanels()
    {
        // No AdsManager exists here, yet the panel methods must still run and Dialog_Sair must
        // still print Quit.
        var m = Menu();
        Engine.Frame(0.1f);
        m.Principal_Bonus();
        m.Bonus_Voltar();
        m.Principal_Sair();
        m.Dialog_Cancelar();
        Assert.Contains("Quit", Log(m.Dialog_Sair));
        Assert.True(m.Bonus.activeSelf);
    }

    [Fact]
    public void SettingsStoreDefaultsSaveQualityVolumeSensitivityAndJoystick()
    {
        var m = Menu();
        var volume = m.Volume.GetComponent<Slider>();
        var message = m.MsgSalveNoSalve.GetComponent<Text>();
        var description = m.DescrisãoDoControle.GetComponent<Text>();
        // The first frame stores the defaults (volume 1.75, X 0.7, Y 7, quality 1) and applies
        // them to the listener and QualitySettings.
        Engine.Frame(0.1f);
        Assert.Equal(1.75f, PlayerPrefs.GetFloat("ConfigVolume"));
        Assert.Equal(0.7f, PlayerPrefs.GetFloat("SensibilidadeX"));
        Assert.Equal(7f, PlayerPrefs.GetFloat("SensibilidadeY"), 4);
        Assert.Equal(1, PlayerPrefs.GetInt("GraficoPreference"));
        Assert.Equal(1, QualitySettings.GetQualityLevel());
        Assert.Equal(1.75f, AudioListener.volume);

        // Quality changes at once, while volume and Y follow their sliders on the next frame. X at
        // normalized 0.2 on its 0 to 1 range puts Y at 2 out of 10.
        m.Opcoes_QualidadeAlta();
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        volume.value = 0.5f;
        m.controlX.normalizedValue = 0.2f;
        Engine.Frame(0.1f);
        Assert.Equal(0.5f, AudioListener.volume);
        Assert.Equal(2f, m.controlY.value, 4);
        // Saving writes the current quality, volume and both sensitivities and shows the saved
        // message.
        m.Opcoes_Salvar();
        Assert.True(m.MsgSalveNoSalve.activeSelf);
        Assert.Equal("Configurações salvas!", message.text);
        Assert.Equal(2, PlayerPrefs.GetInt("GraficoPreference"));
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("ConfigVolume"));
        Assert.Equal(0.2f, PlayerPrefs.GetFloat("SensibilidadeX"));
        Assert.Equal(2f, PlayerPrefs.GetFloat("SensibilidadeY"), 4);

        // The defaults return to the controls and to quality without waiting a frame.
        m.Opcoes_Padrao();
        Assert.Equal(1.75f, volume.value);
        Assert.Equal(0.7f, m.controlX.value);
        Assert.Equal(1, QualitySettings.GetQualityLevel());

        // The joystick choice goes into SelectJoy at once; the description text follows
        // IdiomaPrefs on the next frame.
        m.Opcoes_SplashControle_Fixo();
        Engine.Frame(0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("SelectJoy"));
        Assert.StartsWith("Descrição para Joystick Fixo", description.text);
        PlayerPrefs.SetInt("IdiomaPrefs", 1);
        m.Opcoes_SplashControle_Dinamico();
        Engine.Frame(0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("SelectJoy"));
        Assert.StartsWith("Dynamic Joystick Description", description.text);
    }

    [Fact]
    public void SavedSettingsAreRestoredAndAnUnknownQualityIsHigh()
    {
        // Stored values override the defaults. GraficoPreference 7 matches no level of its own and
        // gives quality 2.
        PlayerPrefs.SetFloat("ConfigVolume", 0.5f);
        PlayerPrefs.SetFloat("SensibilidadeX", 0.3f);
        PlayerPrefs.SetInt("GraficoPreference", 7);
        var m = Menu();
        Engine.Frame(0.1f);
        Assert.Equal(0.5f, AudioListener.volume);
        Assert.Equal(0.3f, m.controlX.value);
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("ConfigVolume"));
    }

    [Fact]
    public void BackWithUnsavedChangesWarnsRestoresAndTheWarningEndsAfterOneAndAHalfSeconds()
    {
        var m = Menu();
        var volume = m.Volume.GetComponent<Slider>();
        Engine.Frame(0.1f);
        m.Principal_Opcoes();
        // Going back without saving undoes both changes and shows the unsaved message.
        m.Opcoes_QualidadeBaixa();
        volume.value = 0.3f;
        m.Opcoes_Voltar();
        Assert.Equal("Configurações não salvas!", m.MsgSalveNoSalve.GetComponent<Text>().text);
        Assert.Equal(1.75f, volume.value);
        Assert.Equal(1, QualitySettings.GetQualityLevel());

        // The message shown by Opcoes_Voltar is still up 1.4 s later and gone at 1.6 s. A second
        // back with nothing changed shows no message.
        Run(14);
        Assert.True(m.MsgSalveNoSalve.activeSelf);
        Run(2);
        Assert.False(m.MsgSalveNoSalve.activeSelf);
        m.Opcoes_Voltar();
        Assert.False(m.MsgSalveNoSalve.activeSelf);
    }

    [Fact]
    public void LanguageIsStoredRecolouredAndFollowedByTheLabels()
    {
        // The first frame creates IdiomaPrefs as 0. The selected flag's green is 0.195 and the
        // other flag's is 0.725.
        var l = Language();
        Engine.Frame(0.1f);
        Assert.True(PlayerPrefs.HasKey("IdiomaPrefs"));
        Assert.Equal(0, PlayerPrefs.GetInt("IdiomaPrefs"));
        Assert.Equal(0.195f, l.PtBR.color.g);
        Assert.Equal("Opções", l.Textos[1].text);

        // Label 23 is translated from its current text every frame, so writing either Portuguese
        // message and waiting a frame yields its English form.
        l.Textos[23].text = "Configurações salvas!";
        l.SelectING();
        Engine.Frame(0.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("IdiomaPrefs"));
        Assert.Equal(0.195f, l.IngUSA.color.g);
        Assert.Equal(0.725f, l.PtBR.color.g);
        Assert.Equal("Settings", l.Textos[1].text);
        Assert.Equal("Saved!", l.Textos[23].text);
        l.Textos[23].text = "Configurações não salvas!";
        Engine.Frame(0.1f);
        Assert.Equal("Unsaved!", l.Textos[23].text);

        l.SelectPTBR();
        Engine.Frame(0.1f);
        Assert.Equal(0, PlayerPrefs.GetInt("IdiomaPrefs"));
        Assert.Equal(0.725f, l.IngUSA.color.g);
        Assert.Equal("Opções", l.Textos[1].text);
    }

    [Theory]
    [InlineData(0, 0, "Iniciar")]
    [InlineData(1, 0, "Continuar")]
    [InlineData(0, 1, "Play")]
    [InlineData(1, 1, "Continue")]
    public void PlayOrContinueFollowsTheSaveAndTheLanguage(int continueSN, int idioma, string label)
    {
        PlayerPrefs.SetInt("ContinueSN", continueSN);
        PlayerPrefs.SetInt("IdiomaPrefs", idioma);
        var m = Menu();
        // The language script's first label is replaced by the menu's play label, so both scripts
        // write to the same Text. The expected word depends on ContinueSN and IdiomaPrefs
        // together.
        Language().Textos[0] = m.Iniciar_Continuar.GetComponent<Text>();
        Engine.Frame(0.1f);
        Assert.Equal(label, m.Iniciar_Continuar.GetComponent<Text>().text);
    }
}
