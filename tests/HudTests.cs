/*
 * Exercises the HUD scripts against the engine: each test builds components with Make, advances
 * simulated time with Engine.Frame or Run, and checks widget state, PlayerPrefs keys and whether a
 * script has removed itself. Removal is checked with == null, which Unity's object comparison
 * reports as true once the object is destroyed, even while the test still holds the reference.
 * JoyConfigFix and Sequencia behave differently when SelectJoy is 1, so tests set that key only
 * after their default checks.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HudTests : EngineTest
{
    [Fact]
    public void JoystickLayoutFollowsSelectJoyAndAMissingOneIsDynamic()
    {
        // With no SelectJoy stored, one frame should write the key, leave the joystick on, make
        // the left touch area fully transparent and remove the script.
        var dynamic = Make<JoyConfigFix>();
        Engine.Frame(0.1f);
        Assert.True(PlayerPrefs.HasKey("SelectJoy"));
        Assert.True(dynamic.JoyStick.activeSelf);
        Assert.Equal(0f, dynamic.JoyTouchL.GetComponent<GUITexture>().color.a);
        Assert.True(dynamic == null);

        // SelectJoy 1 selects the other layout: the tap control is shown and the left touch area's
        // alpha is 1.
        PlayerPrefs.SetInt("SelectJoy", 1);
        var fixedPad = Make<JoyConfigFix>();
        Engine.Frame(0.1f);
        Assert.True(fixedPad.JoyTap.activeSelf);
        Assert.Equal(1f, fixedPad.JoyTouchL.GetComponent<GUITexture>().color.a);
    }

    [Fact]
    public void InsetsAndPositionsFollowTheScreenOnceOrEveryFrame()
    {
        // At 1920x1080, a divisor of 4 gives 1920/4 = 480 for x and width and 1080/4 = 270 for y.
        // RRMenuPosi places the object at 1920/2 = 960 and 1080/4 = 270. Both scripts apply this
        // once and then remove themselves.
        var once = Make<SizeGui>(g => { g.Xd = 4; g.Yd = 4; g.Wd = 4; g.Hd = 2; });
        var place = Make<RRMenuPosi>(r => { r.X = 2; r.Y = 4; });
        Engine.Frame(0.1f);
        Assert.Equal(new Rect(480, 270, 480, 0), once.GetComponent<GUITexture>().pixelInset);
        Assert.Equal(new Vector3(960, 270, 0), place.transform.position);
        Assert.True(once == null);
        Assert.True(place == null);

        // With SelectJoy 1 the test sets the f divisors, and UpdateRun makes the inset follow a
        // resize. At 1000x500, dividing by 4 gives 250 and 125, while the removed one-shot
        // instance keeps its old inset.
        PlayerPrefs.SetInt("SelectJoy", 1);
        var every = Make<SizeGui>(g => { g.UpdateRun = true; g.Xf = 4; g.Yf = 4; g.Wf = 4; g.Hf = 4; });
        Engine.Frame(0.1f);
        Assert.Equal(new Rect(480, 270, 480, 270), every.GetComponent<GUITexture>().pixelInset);
        Screen.SetResolution(1000, 500, true);
        Engine.Frame(0.1f);
        Assert.Equal(new Rect(250, 125, 250, 125), every.GetComponent<GUITexture>().pixelInset);
        Assert.Equal(new Rect(480, 270, 480, 0), once.GetComponent<GUITexture>().pixelInset);
    }

    [Fact]
    public void RunButtonHidesWithTheHudAndTheHintAndBarAnimate()
    {
        // Make supplies PrincipalScreen inactive, so the run button starts hidden and unclickable.
        // Once the screen is active, the button becomes opaque with red 0.69 and clickable.
        var run = Make<RunVisible>();
        var image = run.GetComponent<Image>();
        Engine.Frame(0.1f);
        Assert.Equal(0f, image.color.a);
        Assert.False(image.raycastTarget);
        run.PrincipalScreen.SetActive(true);
        Engine.Frame(0.1f);
        Assert.Equal(1f, image.color.a);
        Assert.Equal(0.69f, image.color.r);
        Assert.True(image.raycastTarget);

        // Ten distinct sprites let Assert.Same tell which animation frame is shown.
        var frames = new Sprite[10];
        for (int i = 0; i < 10; i++)
        {
            frames[i] = new Sprite();
        }
        var hint = Make<Sequencia>(s => s.images = frames);
        var bar = Make<DefenseSystemTutorial>().GetComponent<Slider>();
        // At the four sprite checks, time since creation is 0.05, 0.15, 0.85 and then 1.6 seconds,
        // where frame 0 shows again.
        Engine.Frame(0.05f);
        Assert.Same(frames[0], hint.GetComponent<Image>().sprite);
        Engine.Frame(0.1f);
        Assert.Same(frames[1], hint.GetComponent<Image>().sprite);
        Engine.Frame(0.7f);
        Assert.Same(frames[8], hint.GetComponent<Image>().sprite);
        Engine.Frame(0.7f);
        Engine.Frame(0.05f);
        Assert.Same(frames[0], hint.GetComponent<Image>().sprite);
        // The bar reads 1 at 2.1 seconds and 0.6 two tenths of a second later.
        Run(5);
        Assert.Equal(1f, bar.value);
        Run(2);
        Assert.Equal(0.6f, bar.value, 4);

        // With SelectJoy 1 the hint does not animate and shows the last sprite.
        PlayerPrefs.SetInt("SelectJoy", 1);
        var still = Make<Sequencia>(s => s.images = frames);
        Engine.Frame(0.1f);
        Assert.Same(frames[9], still.GetComponent<Image>().sprite);
    }

    [Fact]
    public void TutorialLabelsThenHandsOverAfterFourSecondsAndASaveSkipsIt()
    {
        // The fifth label is null, so the script must cope with a missing entry while it fills the
        // others.
        var tutorial = Make<ControlTurorial_idioma>(t => t.Textos = new[] { Widget(), Widget(), Widget(), Widget(), null });
        tutorial.JoyStick.SetActive(true);
        Engine.Frame(0.1f);
        Assert.Equal("'Andar'", tutorial.Textos[0].GetComponent<Text>().text);
        Assert.Equal("'Correr'", tutorial.Textos[3].GetComponent<Text>().text);
        Assert.False(tutorial.JoyStick.activeSelf);
        // At 3.9 seconds the pad is still hidden. By 4.1 seconds the joystick, pad and sensitivity
        // screen are shown and the tutorial is gone.
        Run(38);
        Assert.False(tutorial.JoyPad.activeSelf);
        Run(2);
        Assert.True(tutorial.JoyStick.activeSelf);
        Assert.True(tutorial.JoyPad.activeSelf);
        Assert.True(tutorial.ConfigSensi.activeSelf);
        Assert.True(tutorial == null);

        // A stored SalveNum makes the start screen enable the joystick at once and remove both the
        // message and itself.
        PlayerPrefs.SetInt("SalveNum", 1);
        var start = Make<StartScreen_scene01>();
        Engine.Frame(0.1f);
        Assert.True(start.Joystick.activeSelf);
        Assert.True(start.Mensagem == null);
        Assert.True(start == null);
    }

    [Fact]
    public void MessageBoxesHideTheHudUntilClosedAndLabelsFollowTheLanguage()
    {
        // SalveNum equals the box's SaveNumber, so the box hides the touch controls. IdiomaPrefs 1
        // selects the English texts.
        PlayerPrefs.SetInt("SalveNum", 2);
        PlayerPrefs.SetInt("IdiomaPrefs", 1);
        var box = Make<ScreenMensenge>(m => { m.SaveNumber = 2; m.TextoIng = "Hello"; });
        var doc = Make<ScreenMensengeDOC>();
        var button = Make<TranslateButton>(t => t.Ing = "Yes");
        var sensitivity = Make<StartSensibilidadeInic_Idioma>();
        box.JoyTouch.SetActive(true);
        doc.JoyTouch.SetActive(true);
        Engine.Frame(0.1f);
        Assert.False(box.JoyTouch.activeSelf);
        Assert.False(doc.JoyTouch.activeSelf);
        Assert.Equal("Hello", box.Textos.GetComponent<Text>().text);
        Assert.Equal("Yes", button.GetComponent<Text>().text);
        Assert.Equal("set the camera sensitivity and click 'ok'.", sensitivity.Texto1.text);

        // Closing restores the HUD and removes each box.
        box.BtnFechar.onClick.Invoke();
        doc.BtnFechar.onClick.Invoke();
        Engine.Frame(0.1f);
        Assert.True(box.PrincipalDaTela.activeSelf);
        Assert.True(doc.JoyTouch.activeSelf);
        Assert.True(box == null);
        Assert.True(doc == null);
    }

    /// <summary>
    /// The constructor cleared SalveNum, so it does not match SaveNumber 2, and the box leaves the
    /// HUD as it is.
    /// </summary>
    [Fact]
    public void MessageBoxOfAnotherSaveSlotKeepsTheHudAndRemovesItself()
    {
        var box = Make<ScreenMensenge>(m => m.SaveNumber = 2);
        Engine.Frame(0.1f);
        Assert.True(box.PrincipalDaTela.activeSelf);
        Assert.True(box.JoyTouch.activeSelf);
        Assert.True(box == null);
    }

    /// <summary>
    /// Counts sound starts: each frame in which the source goes from silent to playing adds one.
    /// </summary>
    static int Steps(AudioSource source, int frames)
    {
        int steps = 0;
        for (int i = 0; i < frames; i++)
        {
            var was = source.isPlaying;
            Engine.Frame(0.125f);
            steps += source.isPlaying && !was ? 1 : 0;
        }
        return steps;
    }

    [Fact]
    public void FootstepsPlayOncePerIntervalFasterWhenRunningAndNotWhenStill()
    {
        // Frames last 0.125 s, the same as the clip, so each step ends before the next can start.
        // Over 24 frames (3 s), a 0.5 s walk interval gives 6 steps, the 0.25 s run interval gives
        // 12, and zero velocity gives none.
        var feet = Make<PASSOS1>(p => { p.Som = Clip(0.125f); p.Andar = 0.5f; p.Correr = 0.25f; });
        var body = feet.GetComponent<CharacterController>();
        var source = feet.GetComponent<AudioSource>();
        body.isGrounded = true;
        body.velocity = new Vector3(1, 0, 0);
        Assert.Equal(6, Steps(source, 24));
        CAMERAMOV.correndo = true;
        Assert.Equal(12, Steps(source, 24));
        body.velocity = new Vector3(0, 0, 0);
        Assert.Equal(0, Steps(source, 24));
    }

    [Fact]
    public void StepIsCutWhenTheCharacterLeavesTheGroundOrStops()
    {
        // The 1 s clip outlasts each check, so isPlaying shows whether the step was cut or
        // restarted within the frame.
        var feet = Make<PASSOS1>(p => p.Som = Clip(1));
        var body = feet.GetComponent<CharacterController>();
        var source = feet.GetComponent<AudioSource>();
        body.isGrounded = true;
        body.velocity = new Vector3(0, 0, 1);
        Engine.Frame(0.1f);
        Assert.True(source.isPlaying);
        body.isGrounded = false;
        Run(10);
        Assert.False(source.isPlaying);
        body.isGrounded = true;
        Engine.Frame(0.1f);
        Assert.True(source.isPlaying);
        body.velocity = new Vector3(0, 0, 0);
        Engine.Frame(0.1f);
        Assert.False(source.isPlaying);
    }

    [Fact]
    public void PlacementAfterOneAndAHalfSecondsLandsOnAnyPositionTheLastIncluded()
    {
        // The constructor seeded Random with 1, so the 20 placements repeat from run to run, and
        // both positions, the last one included, must appear.
        var landed = new HashSet<float>();
        for (int i = 0; i < 20; i++)
        {
            var placed = Make<RandoPosi>(p => { p.posi = new[] { new Vector3(1, 0, 0), new Vector3(2, 0, 0) }; p.Rotacao = new Quaternion[2]; });
            // At 1.4 s the object is still at the origin; by 1.7 s it has moved and the script has
            // removed itself.
            Run(14);
            Assert.Equal(0f, placed.transform.position.x);
            Run(3);
            Assert.True(placed == null);
            landed.Add(placed.transform.position.x);
        }
        Assert.Equal(new HashSet<float> { 1, 2 }, landed);
    }
}
