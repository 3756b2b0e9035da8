/*
 * Door trigger for progress below 2. While something is inside, it shows either ButtonATV (when
 * AtvPorta is set) or a localized "find the key" message. ENTRAR saves progress 2 and plays the
 * shared SoundDoor sound, and Update loads scene 4 once that sound ends.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TriggerP_Pass02_Scene02 : MonoBehaviour
{
    public GameObject ButtonATV;
    public GameObject Msg;
    bool Gate;
    public bool AtvPorta;

    void Start()
    {
        // From progress 2 on, the door is done; Destroy is deferred, so the rest of Start still
        // runs this frame.
        if (PlayerPrefs.GetInt("SalveNum") >= 2)
        {
            Destroy(ButtonATV);
            Destroy(gameObject);
        }

        if(PlayerPrefs.GetInt("IdiomaPrefs") == 0)
        {
            Msg.GetComponent<Text>().text = "Encontre a chave.";
        } else
        {
            Msg.GetComponent<Text>().text = "Find the key.";
        }


        // Gate true means nothing is shown; enter and exit each flip it so the prompt is shown or
        // hidden once per change.
        Gate = true;
    }

    private void Update()
    {
        // SoundDoor resets Play on load, so this fires only after the door sound has been started
        // in this scene and has finished.
        if(SoundDoor.Play == true && SoundDoor.Audio.isPlaying == false)
        {
            SceneManager.LoadScene(4);
        }
    }

    public void ENTRAR()
    {
        PlayerPrefs.SetInt("SalveNum", 2);
        SoundDoor.Audio.Play();
        SoundDoor.Play = true;
    }

    void OnTriggerEnter()
    {
        if (Gate)
        {
            if (AtvPorta)
                ButtonATV.SetActive(true);
            else 
                Msg.SetActive(true);
            Gate = false;
        }
    }

    void OnTriggerExit()
    {
        if (Gate == false)
        {
            if (AtvPorta)
                ButtonATV.SetActive(false);
            else
                Msg.SetActive(false);
            Gate = true;
        }
    }
}
