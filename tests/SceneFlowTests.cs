/*
 * Drives the loading, intro, pause, death and ending components through simulated engine frames
 * and checks the text, images, audio, ad calls and scene index they produce. Each test builds its
 * component with Make, sets PlayerPrefs keys such as SalveNum and IdiomaPrefs where the case needs
 * them, advances time with Engine.Frame or Run, and reads Scene for the loaded scene index, which
 * stays 0 until a load happens. Ad behaviour is observed through the object Ads returns, which
 * counts video requests and reports banner visibility.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SceneFlowTests : EngineTest
{
    [Fact]
    public void LoadingCyclesTheTextFillsTheBarAndOpensTheSavedChapter()
    {
        var c = Make<Carregar>();
        var bar = c.SliderProgre.GetComponent<Slider>();
        // Frames of 0.1, 0.2, 0.2, 0.2 and 0.1 s each move the label one step, from one dot up to
        // three, back to none, then to one again.
        Engine.Frame(0.1f);
        Assert.Equal("Carregando.", c.Texto.text);
        Assert.Equal(0f, bar.normalizedValue);
        Engine.Frame(0.2f);
        Assert.Equal("Carregando..", c.Texto.text);
        Engine.Frame(0.2f);
        Assert.Equal("Carregando...", c.Texto.text);
        Engine.Frame(0.2f);
        Assert.Equal("Carregando", c.Texto.text);
        Engine.Frame(0.1f);
        Assert.Equal("Carregando.", c.Texto.text);

        // With SalveNum left unset, four more frames keep the bar under 0.9 with nothing loaded,
        // and the next frame both fills the bar and loads scene 5.
        Run(4);
        Assert.True(bar.normalizedValue < 0.9f);
        Assert.Equal(0, Scene);
        Engine.Frame(0.1f);
        Assert.Equal(1f, bar.normalizedValue);
        Assert.Equal(5, Scene);
    }

    /// <summary>
    /// Saved chapters 1, 2, 3, 4 and 7 lead to scenes 8, 9, 8, 10 and 7, so two chapters share
    /// scene 8, and IdiomaPrefs 1 switches the label to English.
    /// </summary>
    [Theory]
    [InlineData(1, 8)]
    [InlineData(2, 9)]
    [InlineData(3, 8)]
    [InlineData(4, 10)]
    [InlineData(7, 7)]
    public void LoadingPicksTheSceneOfTheSavedChapterInEnglish(int salveNum, int scene)
    {
        PlayerPrefs.SetInt("SalveNum", salveNum);
        PlayerPrefs.SetInt("IdiomaPrefs", 1);
        var c = Make<Carregar>();
        Engine.Frame(0.1f);
        Assert.Equal("Loading.", c.Texto.text);
        Run(9);
        Assert.Equal(scene, Scene);
    }

    [Fact]
    public void IntroShowsThePagesFadesInAndWaitsThenFadesOutToSceneSix()
    {
        var page = new Sprite();
        var intro = Make<Scene00_1N>(i => i.Hb1Ptbr = page);
        Engine.Frame(0.1f);
        Assert.Same(page, intro.HbImage1.GetComponent<Image>().sprite);
        // One 0.1 s frame leaves the black cover at alpha 0.9, checked to four decimal places, and
        // ten more frames switch it off.
        Assert.Equal(0.9f, intro.Black.GetComponent<Image>().color.a, 4);
        Run(10);
        Assert.False(intro.Black.activeSelf);
        Run(20);
        Assert.Equal(0, Scene);

        // Twenty idle frames loaded nothing, so the scene change waits on this call.
        intro.ProximaC();
        Engine.Frame(0.6f);
        Assert.True(intro.Black.activeSelf);
        // Volume falls by 0.88 per second of frame time, so after 0.6 s it is 1 minus 0.528, or
        // 0.472.
        Assert.Equal(1 - 0.6f * 0.88f, AudioListener.volume, 4);
        Engine.Frame(0.6f);
        Assert.Equal(0, Scene);
        // The load lands only on the frame after the 1.2 s of fading.
        Engine.Frame(0.1f);
        Assert.Equal(6, Scene);
    }

    [Fact]
    public void IntroShowsTheLoadingSignWhenTheSceneIsNotReadyAfterTheFade()
    {
        var intro = Make<Scene00_1N>(i => i.Hb1Ing = new Sprite());
        PlayerPrefs.SetInt("IdiomaPrefs", 1);
        Engine.Frame(0.1f);
        Assert.Same(intro.Hb1Ing, intro.HbImage1.GetComponent<Image>().sprite);
        intro.ProximaC();
        // Five 0.5 s frames pass the fade with the scene still 0, which is when Caregamento is
        // expected to show, and five more reach scene 6.
        Run(5, 0.5f);
        Assert.True(intro.Caregamento.activeSelf);
        Assert.Equal(0, Scene);
        Run(5, 0.5f);
        Assert.Equal(6, Scene);
    }

    [Fact]
    public void IntroEscapeGoesToTheMenuWithAVideo()
    {
        var ads = Ads();
        Make<Scene00_1N>();
        Engine.Frame(0.1f);
        // Escape skips the intro to scene 2 and asks for exactly one video.
        Engine.Press(KeyCode.Escape);
        Run(20);
        Assert.Equal(2, Scene);
        Assert.Equal(1, ads.VideosAsked);
    }

    [Fact]
    public void PauseStopsTimeAndAudioItsPanelsNavigateAndToMenuRestoresBoth()
    {
        var ads = Ads();
        var p = Make<Pausar>();
        p.Principal.SetActive(true);
        p.JoyTouch.SetActive(true);
        var sound = p.GetComponent<AudioSource>();
        sound.clip = Clip(1);
        sound.Play();
        PlayerPrefs.SetInt("IdiomaPrefs", 1);
        var labels = Make<PauseIdioma>(i => i.Textos = Labels(10));
        Engine.Frame(0.1f);
        Assert.Equal("Pause", labels.Textos[0].text);
        Assert.Equal("Quit the game?", labels.Textos[9].text);
        // Unity's overloaded equality reports a destroyed object as null, so the label component
        // is expected to remove itself once it has filled in its texts.
        Assert.True(labels == null);

        p.PausarGame();
        // Pausing zeroes the frame time, hides Principal and JoyTouch and shows MenuObj.
        Assert.Equal(0f, Time.deltaTime);
        Assert.True(p.MenuObj.activeSelf);
        Assert.False(p.Principal.activeSelf);
        Assert.False(p.JoyTouch.activeSelf);
        Run(20);
        Assert.True(sound.isPlaying);
        p.ComtinuarGame();
        Assert.Equal(0.1f, Time.deltaTime);
        Assert.False(AudioListener.pause);
        Assert.True(p.JoyTouch.activeSelf);
        Assert.False(p.MenuObj.activeSelf);

        p.PausarGame();
        p.SplashMenu();
        Assert.True(p.Menu.activeSelf);
        Assert.False(p.MenuObj.activeSelf);
        p.Cancelar();
        Assert.False(p.Menu.activeSelf);
        p.SplashSair();
        Assert.True(p.Sair.activeSelf);
        // Opening the Sair panel also shows the banner, and cancelling or quitting hides it again.
        Assert.True(ads.BannerUp);
        p.Cancelar();
        Assert.False(p.Sair.activeSelf);
        Assert.True(p.MenuObj.activeSelf);
        // Log captures the output of SairDoJogo, which should mention Quit.
        Assert.Contains("Quit", Log(p.SairDoJogo));
        Assert.False(ads.BannerUp);

        // Going to the menu while paused restores time and audio, asks for one video, and loads
        // scene 2 on the next frame.
        p.IrparaMenu();
        Assert.Equal(0.1f, Time.deltaTime);
        Assert.False(AudioListener.pause);
        Assert.Equal(1, ads.VideosAsked);
        Engine.Frame(0.1f);
        Assert.Equal(2, Scene);
    }

    [Fact]
    public void DeathScreenLabelsInEnglishAndPlayAgainLoadsFour()
    {
        PlayerPrefs.SetInt("IdiomaPrefs", 1);
        var death = Make<MorteScene>();
        Engine.Frame(0.1f);
        Assert.Equal("Dead", death.Titulo.GetComponent<Text>().text);
        Assert.Equal("Play", death.BtnJogar.GetComponent<Text>().text);
        // Jogar loads scene 4 on the following frame.
        death.Jogar();
        Engine.Frame(0.1f);
        Assert.Equal(4, Scene);
    }

    [Fact]
    public void DeathScreenMenuAsksForAVideoAndLoadsTwo()
    {
        var ads = Ads();
        var death = Make<MorteScene>();
        Engine.Frame(0.1f);
        Assert.Equal("Morto", death.Titulo.GetComponent<Text>().text);
        // The death screen shows the banner on its first frame, and Menu hides it before asking
        // for the video.
        Assert.True(ads.BannerUp);
        death.Menu();
        Assert.False(ads.BannerUp);
        Assert.Equal(1, ads.VideosAsked);
        Engine.Frame(0.1f);
        Assert.Equal(2, Scene);
    }

    [Fact]
    public void EndingAtSalveNumFiveFadesToBlackOnEntryAndLoadsTwelve()
    {
        PlayerPrefs.SetInt("SalveNum", 5);
        var end = Make<UltimaCena>(e => e.GetComponent<AudioSource>().clip = Clip(5));
        Run(5);
        Assert.True(end.GetComponent<AudioSource>().isPlaying);
        // SendMessage calls the trigger handler directly, with no collider involved.
        end.gameObject.SendMessage("OnTriggerEnter");
        Run(14);
        // Fourteen frames after the trigger the black screen is at 13/15 alpha and nothing has
        // loaded, and two more frames reach scene 12.
        Assert.Equal(13f / 15, end.TelaBlack.GetComponent<Image>().color.a, 4);
        Assert.Equal(0, Scene);
        Run(2);
        Assert.Equal(12, Scene);
    }

    [Fact]
    public void EndingRemovesItselfAndItsBlackScreenBeforeSalveNumFive()
    {
        PlayerPrefs.SetInt("SalveNum", 4);
        var end = Make<UltimaCena>();
        Engine.Frame(0.1f);
        // Below SalveNum 5 both the component and its TelaBlack object are destroyed, which
        // Unity's equality reports as null.
        Assert.True(end == null);
        Assert.True(end.TelaBlack == null);
    }
}
