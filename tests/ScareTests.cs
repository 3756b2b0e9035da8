/*
 * Tests the one-shot scare scripts: each is built with Make or Sounded, entered through Enter
 * (which sends OnTriggerEnter and runs one 0.1 s frame), then timed with Run. The checks cover
 * animation and audio state, PlayerPrefs writes, scene loads and self-removal seen as == null. The
 * light scripts are driven by frame length, including zero-length frames, and the look-at scripts
 * by the player's position.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class ScareTests : EngineTest
{
    /// <summary>
    /// Gives the Animation a clip of the given length, which the scripts' timing is checked
    /// against.
    /// </summary>
    static Animation Animated(GameObject o, float seconds = 1)
    {
        o.GetComponent<Animation>().clip = new AnimationClip { length = seconds };
        return o.GetComponent<Animation>();
    }

    [Fact]
    public void ChairsSpinForThreeSecondsThenFallUnderPhysicsWithOneSound()
    {
        // A kinematic Rigidbody is added before activation, so the falling scripts find it from
        // their first frame.
        var spinner = Make<Cadeiras>();
        var falling = Make<CadeirasObjs>(c => c.gameObject.AddComponent<Rigidbody>().isKinematic = true);
        var floating = Make<CadeirasObjStatic>(c => c.gameObject.AddComponent<Rigidbody>().isKinematic = true);
        var sound = Make<SoundCadeira>();
        sound.CadeirasSound.GetComponent<AudioSource>().clip = Clip(1);
        var body = falling.GetComponent<Rigidbody>();
        // At 2.9 s the spinner has turned 87 degrees, 30 per second, and the chairs are still
        // kinematic.
        Run(29);
        Assert.False(Cadeiras.Ativar);
        Assert.Equal(87f, spinner.transform.rotation.eulerAngles.y, 2);
        Assert.NotEqual(0f, floating.transform.rotation.x);
        Assert.True(body.isKinematic);

        // By 3.1 s the spinner is gone, physics takes over and the chair sound starts. The sound
        // script and source are gone by 4.2 s, and the body goes between 6.8 s and 7.1 s.
        Run(2);
        Assert.True(spinner == null);
        Assert.False(body.isKinematic);
        Assert.False(floating.GetComponent<Rigidbody>().isKinematic);
        Assert.True(sound.CadeirasSound.GetComponent<AudioSource>().isPlaying);
        Run(11);
        Assert.True(sound == null);
        Assert.True(sound.CadeirasSound.GetComponent<AudioSource>() == null);
        Run(26);
        Assert.False(body == null);
        Run(3);
        Assert.True(body == null);

        // After scene 0 is reloaded, a new spinner turns the same 87 degrees, so the shared Ativar
        // state does not stop a spinner in a new load.
        SceneManager.LoadScene(0);
        Engine.Frame(0);
        var again = Make<Cadeiras>();
        Run(29);
        Assert.Equal(87f, again.transform.rotation.eulerAngles.y, 2);
    }

    [Fact]
    public void ChairScarePlaysSavesTriggerAndReplaysSilentlyOnALaterLoad()
    {
        // With SalveNum 2, the first entry stores Trigger 1, plays the chair animation and sound,
        // and disables the collider.
        PlayerPrefs.SetInt("SalveNum", 2);
        var scare = Sounded<CadeiraSusto>();
        var animation = Animated(scare.CadeiraObj);
        Engine.Frame(0.1f);
        Enter(scare);
        Assert.Equal(1, PlayerPrefs.GetInt("Trigger"));
        Assert.True(animation.isPlaying);
        Assert.True(scare.GetComponent<AudioSource>().isPlaying);
        Assert.False(scare.GetComponent<BoxCollider>().enabled);
        // The trigger removes itself within 1.2 s of entry, and the animation object goes 2.1 s
        // after that.
        Run(11);
        Assert.True(scare == null);
        Run(21);
        Assert.True(animation == null);

        // With Trigger already 1, a new instance replays the animation silently, with its source
        // volume at 0.
        var later = Sounded<CadeiraSusto>();
        Animated(later.CadeiraObj);
        Engine.Frame(0.1f);
        Engine.Frame(0.1f);
        Assert.Equal(0f, later.GetComponent<AudioSource>().volume);
        Assert.True(later.CadeiraObj.GetComponent<Animation>().isPlaying);
    }

    [Fact]
    public void PianoPlaysUntilEnteredThenWakesTheGhostAndRemovesItsSound()
    {
        // By 0.6 s the piano is playing. Entering activates the ghost trigger, and 1.1 s later the
        // piano script, its source and its animation are removed.
        var piano = Make<Piano>(p => { p.Audio1 = Clip(0.5f); p.Audio2 = Clip(1); });
        Run(6);
        Assert.True(piano.PianoObj.GetComponent<AudioSource>().isPlaying);
        Run(10);
        Enter(piano);
        Assert.True(piano.TriggerFantasma.activeSelf);
        Run(11);
        Assert.True(piano == null);
        Assert.True(piano.PianoObj.GetComponent<AudioSource>() == null);
        Assert.True(piano.PianoObj.GetComponent<Animation>() == null);
    }

    [Fact]
    public void BoxesFallWithTheScreamThenGoAndTheToyIsSilenced()
    {
        // SustoSom owns the scream, and entering the boxes trigger should start it along with the
        // boxes' animation.
        var scream = Make<SustoSom>(s => s.SomSusto = Clip(2));
        var boxes = Sounded<TriggerCaixa>();
        var animation = Animated(boxes.BoxesObj);
        Engine.Frame(0.1f);
        Enter(boxes);
        Assert.True(animation.isPlaying);
        Assert.True(scream.GetComponent<AudioSource>().isPlaying);
        Run(11);
        Assert.True(boxes == null);
        Assert.True(animation == null);

        // The toy's Animation and AudioSource sit on a child, so the trigger has to reach the
        // children of Brinquedo.
        var toy = Make<TriggerBrinquedo>(t => t.Brinquedo = new GameObject("Toy"));
        var part = Obj(typeof(Animation), typeof(AudioSource));
        part.transform.SetParent(toy.Brinquedo.transform);
        Enter(toy);
        Assert.True(part.GetComponent<Animation>() == null);
        Assert.True(part.GetComponent<AudioSource>() == null);
        Assert.True(toy == null);
    }

    [Fact]
    public void GhostsAppearAndAreRemovedOnceTheirAnimationOrRunEnds()
    {
        PlayerPrefs.SetInt("SalveNum", 1);
        var ghost = Sounded<TriggerDestroyFantasma>();
        var animation = Animated(ghost.personagem);
        Engine.Frame(0.1f);
        // The ghost animation is started by hand after the message. The 1 s clip ends before the
        // 1.1 s check, and the ghost is removed with it.
        ghost.gameObject.SendMessage("OnTriggerEnter");
        animation.Play();
        Run(5);
        Assert.True(ghost.personagem.activeSelf);
        Assert.True(ghost.GetComponent<AudioSource>().isPlaying);
        Run(6);
        Assert.True(ghost == null);
        Assert.True(ghost.personagem == null);

        var scream = Make<SustoSom>(s => s.SomSusto = Clip(2));
        var runner = Make<TriggerFantasma_scene03>(r => { r.Correr = new AnimationClip { length = 3 }; r.Sound = Clip(1); });
        // Moving PositionObj from z -10 to -8 after entry removes Fantasma, while the trigger
        // itself stays for about another second.
        runner.PositionObj.transform.position = new Vector3(0, 0, -10);
        Enter(runner);
        Engine.Frame(0.1f);
        Assert.Same(runner.Correr, runner.Fantasma.GetComponent<Animation>().clip);
        Assert.True(runner.Fantasma.GetComponent<Animation>().isPlaying);
        Assert.True(scream.GetComponent<AudioSource>().isPlaying);
        runner.PositionObj.transform.position = new Vector3(0, 0, -8);
        Engine.Frame(0.1f);
        Assert.True(runner.Fantasma == null);
        Assert.False(runner == null);
        Run(9);
        Assert.True(runner == null);
        Assert.True(runner.PositionObj == null);
    }

    [Fact]
    public void StartSoundRemovesItselfAfterItsClip()
    {
        // The 1 s clip starts before activation; the object is still there at 0.5 s and gone, with
        // its source, by 1.1 s.
        var start = Sounded<SoundStartDestroy>(s => s.GetComponent<AudioSource>().Play());
        Run(5);
        Assert.False(start == null);
        Run(6);
        Assert.True(start == null);
        Assert.True(start.GetComponent<AudioSource>() == null);
    }

    [Fact]
    public void GhostAttackHidesTheControlsFadesToBlackAndLoadsEleven()
    {
        // The looping source must stop on entry: the controls and player are hidden, and the
        // camera and ghost animations take over.
        var attack = Make<TriggerAttake>(a => { a.Anime02 = new AnimationClip { length = 1 }; a.GetComponent<AudioSource>().loop = true; });
        attack.JoyTouch.SetActive(true);
        attack.Player1.SetActive(true);
        attack.GetComponent<AudioSource>().Play();
        Engine.Frame(0.1f);
        Enter(attack);
        Assert.False(attack.JoyTouch.activeSelf);
        Assert.False(attack.Player1.activeSelf);
        Assert.True(attack.CameraAnime.activeSelf);
        Assert.False(attack.GetComponent<AudioSource>().isPlaying);
        Assert.True(attack.GhostAnime.GetComponent<Animation>().isPlaying);
        Assert.False(attack.BlackScreen.GetComponent<Image>().enabled);
        // The black screen is on 2.0 s after entry while scene 0 is still active, and scene 11 is
        // loaded by 3.2 s.
        Run(20);
        Assert.True(attack.BlackScreen.GetComponent<Image>().enabled);
        Assert.Equal(0, Scene);
        Run(12);
        Assert.Equal(11, Scene);
    }

    [Fact]
    public void SecondGhostAttackFlashesTheGhostThenFadesAndLoadsEleven()
    {
        var attack = Sounded<TriggerFantasmaAttake_scene02>();
        attack.JoyTouch.SetActive(true);
        Engine.Frame(0.1f);
        // Entry removes fantasma2 at once and shows the black screen. The ghost screen and sound
        // follow within 0.4 s, and scene 11 loads between 2.4 s and 3.0 s.
        Enter(attack);
        Assert.True(attack.fantasma2 == null);
        Assert.False(attack.JoyTouch.activeSelf);
        Assert.True(attack.BlackScreen.activeSelf);
        Run(4);
        Assert.True(attack.fantasma2Screen.activeSelf);
        Assert.True(attack.GetComponent<AudioSource>().isPlaying);
        Run(20);
        Assert.Equal(0, Scene);
        Run(6);
        Assert.Equal(11, Scene);
    }

    [Fact]
    public void FlickerFollowsItsTimelineAndWrapsToTwoSeconds()
    {
        var flicker = Make<LightWithProblem>();
        // A single long frame jumps along the timeline: the light is on at 3.02 s and off at 3.07
        // s, and 10.02 s later it is on again.
        Engine.Frame(3.02f);
        Assert.True(flicker.Luz.enabled);
        Assert.True(flicker.Obj.activeSelf);
        Engine.Frame(0.05f);
        Assert.False(flicker.Luz.enabled);
        Engine.Frame(9f);
        Engine.Frame(1.02f);
        Assert.True(flicker.Luz.enabled);

        // In Modo2 the intensity moves between Minimo and Maximo and the light stays enabled: 1 at
        // 0.1 s and 0.2 at 3.02 s.
        var dim = Make<LightWithProblem>(l => { l.Modo2 = true; l.Minimo = 0.2f; l.Maximo = 1; });
        Engine.Frame(0.1f);
        Assert.Equal(1f, dim.Luz.intensity);
        Engine.Frame(2.92f);
        Assert.Equal(0.2f, dim.Luz.intensity);
        Assert.True(dim.Luz.enabled);
    }

    [Fact]
    public void IntensityPingPongsBetweenItsBounds()
    {
        var light = Make<LightProblemNews>(l => l.MaximoLightIntensity = 2);
        // Zero-length frames show the intensity moving 0.5 per frame even when no time passes: up
        // to the maximum of 2 after four frames, down through 1.5 to 0, then back to 0.5.
        Run(4, 0);
        Assert.Equal(2f, light.Luz.intensity);
        Run(1, 0);
        Assert.Equal(1.5f, light.Luz.intensity);
        Run(3, 0);
        Assert.Equal(0f, light.Luz.intensity);
        Run(1, 0);
        Assert.Equal(0.5f, light.Luz.intensity);
    }

    [Fact]
    public void LitOrDarkVariantFollowsTheSave()
    {
        // With SalveNum unset, the dark object and the script are removed while Acesa and the
        // lights remain. SalveNum 3 removes Acesa and the lights instead.
        var lit = Make<LuzesLoad2>(l => l.Lights = One());
        Run(2);
        Assert.True(lit == null);
        Assert.True(lit.Apagada == null);
        Assert.False(lit.Acesa == null || lit.Lights[0] == null);

        PlayerPrefs.SetInt("SalveNum", 3);
        var dark = Make<LuzesLoad2>(l => l.Lights = One());
        Engine.Frame(0.1f);
        Assert.True(dark.Acesa == null);
        Assert.True(dark.Lights[0] == null);
        Assert.False(dark.Apagada == null);
    }

    [Fact]
    public void HeadAndWatcherTurnTowardThePlayerWithinTheirBounds()
    {
        var player = Obj();
        player.tag = "Player";
        player.transform.position = new Vector3(-10, 0, 0);
        var head = Make<Cabeca>();
        var watcher = Make<OlharPara>(o => { o.max = 0.6f; o.NoRotateY = true; });
        // With the player 90 degrees to the left, both head and watcher stay at 0.
        Run(3);
        Assert.Equal(0f, head.transform.rotation.eulerAngles.y);
        Assert.Equal(0f, watcher.transform.rotation.eulerAngles.y);

        // With the player 90 degrees to the right, the head turns gradually (between 50 and 80
        // degrees after 0.3 s, and 90 after 3.3 s) while the watcher stays at 0.
        player.transform.position = new Vector3(10, 0, 0);
        Run(3);
        Assert.Equal(0f, watcher.transform.rotation.eulerAngles.y);
        Assert.InRange(head.transform.rotation.eulerAngles.y, 50f, 80f);
        Run(30);
        Assert.Equal(90f, head.transform.rotation.eulerAngles.y, 1);

        // At (10, 0, 17.32) the player is atan(10 / 17.32) = 30 degrees off forward, and the
        // watcher turns to match.
        player.transform.position = new Vector3(10, 0, 17.32f);
        Run(30);
        Assert.Equal(30f, watcher.transform.rotation.eulerAngles.y, 1);
    }
}
