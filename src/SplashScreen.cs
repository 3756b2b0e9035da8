/*
 * Restores the saved volume, unpauses time and audio, and starts loading scene 2 if AVISOS is 1,
 * or scene 1 otherwise. Activation waits until this object's animation and sound have both
 * finished.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashScreen : MonoBehaviour
{
    AsyncOperation Scene;
    void Start()
    {
        if (PlayerPrefs.HasKey("ConfigVolume"))
        {
            AudioListener.volume = PlayerPrefs.GetFloat("ConfigVolume");
        }

        Time.timeScale = 1f;
        AudioListener.pause = false;

        if (PlayerPrefs.GetInt("AVISOS") == 1)
        {
            Scene = SceneManager.LoadSceneAsync(2);
        }
        else
        {
            Scene = SceneManager.LoadSceneAsync(1);

        }

        // With activation held, the load stops short of switching scenes until Update sets this
        // back to true.
        Scene.allowSceneActivation = false;
    }

    void Update()
    {
        if (GetComponent<Animation>().isPlaying == false && GetComponent<AudioSource>().isPlaying == false)
        {
            Scene.allowSceneActivation = true;
        }
    }
}
