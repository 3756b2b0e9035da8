/*
 * Runs the ghost attack when something enters the trigger, then fades to black and loads scene 11.
 * OnTriggerEnter hides the players, the controls and the main screen, stops this object's audio,
 * enables the camera animation object and plays Anime02 on the ghost. Update waits for that clip
 * to end and fades BlackScreen in. It loads the scene once the camera's audio has also stopped.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;
using CnControls;

public class TriggerAttake : MonoBehaviour
{
    public GameObject CameraAnime;
    public GameObject GhostAnime;
    public GameObject Player1;
    public GameObject Player2;
    public GameObject JoyTouch;
    public AnimationClip Anime02;
    public GameObject BlackScreen;
    public GameObject PrincipalScreen;
    Color color;

    // Start is called before the first frame update
    void Start()
    {
        BlackScreen.GetComponent<Image>().color = color;
        color.r = 0;
        color.g = 0;
        color.b = 0;
        color.a = 0;
        BlackScreen.GetComponent<Image>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Comparing the clip with Anime02 keeps any other ghost animation from starting the fade.
        if (GhostAnime.GetComponent<Animation>().isPlaying == false && (GhostAnime.GetComponent<Animation>().clip == Anime02))
        {
            BlackScreen.GetComponent<Image>().enabled = true;
            if (color.a < 1)
            {
                // Alpha grows by half the frame time, so the fade takes about two seconds.
                color.a += (Time.deltaTime / 2);
                BlackScreen.GetComponent<Image>().color = color;  
            }
            else
            {
                if (CameraAnime.GetComponent<AudioSource>().isPlaying == false)
                {
                    SceneManager.LoadScene(11);
                }
            }
        }
       

    }

    void OnTriggerEnter()
    {
        if (Player1 != null)
        {
            Player1.SetActive(false);
        }
        if (Player2 != null)
        {
            Player2.SetActive(false);
        }
        JoyTouch.SetActive(false);
        PrincipalScreen.SetActive(false);
        GetComponent<AudioSource>().loop = false;
        GetComponent<AudioSource>().Stop();
        CameraAnime.SetActive(true);
        GhostAnime.GetComponent<Animation>().clip = Anime02;
        GhostAnime.GetComponent<Animation>().Play();
        gameObject.GetComponent<BoxCollider>().enabled = false;


    }


}
