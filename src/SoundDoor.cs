/*
 * Exposes a static flag and AudioSource for the door-exit triggers; when Play is set, Update plays
 * the sound and activates Screen once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SoundDoor : MonoBehaviour
{
    public static bool Play;
    public GameObject Screen;
    public static AudioSource Audio;
    private void Awake()
    {
        // Static fields outlive scene loads, so Play is reset here each time the scene starts.
        Play = false;
    }

    private void Start()
    {
        Audio = GetComponent<AudioSource>();
    }

    private void Update()
    {
        if(Play == true && Screen.activeSelf == false)
        {
            Audio.Play();
            Screen.SetActive(true);
        }
    }

    
}
