/*
 * Checks that the splash screen restores the saved volume, time scale and audio pause on its first
 * frame, and later loads scene 1, or scene 2 when AVISOS is 1. In each case the load waits for the
 * longer of its animation and its sound.
 */
using UnityEngine;
using Xunit;

public class SplashTests : EngineTest
{
    /// <summary>
    /// Builds a splash object whose animation and sound are already playing, with the given lengths
    /// in seconds.
    /// </summary>
    static void Splash(float animation, float sound)
    {
        var splash = Obj(typeof(Animation), typeof(AudioSource), typeof(SplashScreen));
        splash.GetComponent<Animation>().clip = new AnimationClip { length = animation };
        splash.GetComponent<Animation>().Play();
        splash.GetComponent<AudioSource>().clip = Clip(sound);
        splash.GetComponent<AudioSource>().Play();
    }

    [Fact]
    public void RestoresVolumeAndPauseThenGoesToSceneOneOnceTheSoundEnds()
    {
        PlayerPrefs.SetFloat("ConfigVolume", 0.4f);
        Time.timeScale = 0;
        AudioListener.pause = true;
        Splash(1f, 2f);

        Engine.Frame(0.1f);
        Assert.Equal(0.4f, AudioListener.volume);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(AudioListener.pause);

        // The 2 s sound outlasts the 1 s animation, and the load falls between these two runs.
        Run(15);
        Assert.Equal(0, Scene);
        Run(10);
        Assert.Equal(1, Scene);
    }

    [Fact]
    public void GoesToSceneTwoWhenAvisosIsOneOnceTheAnimationEnds()
    {
        PlayerPrefs.SetInt("AVISOS", 1);
        Splash(3f, 1f);

        // Here the 3 s animation outlasts the 1 s sound and sets when the load happens.
        Run(25);
        Assert.Equal(0, Scene);
        Run(10);
        Assert.Equal(2, Scene);
    }
}
