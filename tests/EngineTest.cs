using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is static state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts each test from a clean engine: the last test's scene is unloaded and the settings cleared.
/// </summary>
public abstract class EngineTest
{
    protected EngineTest()
    {
        SceneManager.LoadScene(0);
        Engine.Frame(0);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        AudioListener.pause = false;
        UnityEngine.Random.InitState(1);
    }

    protected static int Scene
    {
        get { return SceneManager.GetActiveScene().buildIndex; }
    }

    protected static GameObject Obj(params Type[] types)
    {
        return new GameObject("Test", types);
    }

    protected static Text Label()
    {
        return Obj(typeof(Text)).GetComponent<Text>();
    }

    protected static AudioClip Clip(float seconds)
    {
        return AudioClip.Create("Clip", (int)(seconds * 1000), 1, 1000, false);
    }

    protected static void Run(int frames, float seconds = 0.1f)
    {
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame(seconds);
        }
    }
}
