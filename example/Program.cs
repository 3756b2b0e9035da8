using UnityEngine;
using UnityEngine.SceneManagement;

// Does the engine's part for the first scene (build index 0): the splash object with its animation
// and sound, played as the scene starts, and frames until the next scene is active.
public static class Program
{
    public static void Main()
    {
        var splash = new GameObject("Splash", typeof(Animation), typeof(AudioSource), typeof(SplashScreen));
        var animation = splash.GetComponent<Animation>();
        animation.clip = new AnimationClip { length = 2f };
        animation.Play();
        var sound = splash.GetComponent<AudioSource>();
        sound.clip = AudioClip.Create("Splash", 132300, 1, 44100, false);
        sound.Play();

        while (SceneManager.GetActiveScene().buildIndex == 0)
        {
            Engine.Frame(1f / 60);
        }
        System.Console.WriteLine("Scene " + SceneManager.GetActiveScene().buildIndex);
    }
}
