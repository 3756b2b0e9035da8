using System;
using System.IO;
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
        CAMERAMOV.correndo = false;
        Screen.SetResolution(1920, 1080, true);
    }

    protected static int Scene
    {
        get { return SceneManager.GetActiveScene().buildIndex; }
    }

    protected static GameObject Obj(params Type[] types)
    {
        return new GameObject("Test", types);
    }

    // Adds the script to an inactive object, lets setup set its inspector fields, gives every empty
    // GameObject field a hidden object with the usual components and every empty built-in component
    // field an object holding one, then activates the object as a loading scene would (Awake runs; Start runs on the next frame).
    protected static T Make<T>(Action<T> setup = null) where T : MonoBehaviour
    {
        var host = Widget();
        host.SetActive(false);
        var script = host.AddComponent<T>();
        setup?.Invoke(script);
        foreach (var field in typeof(T).GetFields())
        {
            if (field.GetValue(script) == null && field.FieldType == typeof(GameObject))
            {
                var widget = Widget();
                widget.SetActive(false);
                field.SetValue(script, widget);
            }
            else if (field.GetValue(script) == null && field.FieldType.IsSubclassOf(typeof(Behaviour)) && !field.FieldType.IsSubclassOf(typeof(MonoBehaviour)))
            {
                field.SetValue(script, Obj(field.FieldType).GetComponent<Behaviour>());
            }
        }
        script.gameObject.SetActive(true);
        return script;
    }

    protected static T Sounded<T>(Action<T> setup = null) where T : MonoBehaviour
    {
        return Make<T>(t => { t.GetComponent<AudioSource>().clip = Clip(1); setup?.Invoke(t); });
    }

    protected static GameObject Widget()
    {
        return Obj(typeof(RectTransform), typeof(Text), typeof(Image), typeof(Slider), typeof(Button), typeof(AudioSource), typeof(Animation), typeof(BoxCollider), typeof(GUITexture), typeof(Light));
    }

    protected static string Log(Action action)
    {
        var output = Console.Out;
        var log = new StringWriter();
        Console.SetOut(log);
        action();
        Console.SetOut(output);
        return log.ToString();
    }

    protected static AdsManager Ads()
    {
        return Obj(typeof(AdsManager)).GetComponent<AdsManager>();
    }

    protected static Text[] Labels(int count)
    {
        var labels = new Text[count];
        for (int i = 0; i < count; i++)
        {
            labels[i] = Obj(typeof(Text)).GetComponent<Text>();
        }
        return labels;
    }

    protected static GameObject[] One()
    {
        return new[] { Widget() };
    }

    protected static void Enter(Component trigger, string message = "OnTriggerEnter")
    {
        trigger.gameObject.SendMessage(message);
        Engine.Frame(0.1f);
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
