/*
 * Door trigger that exists only at progress 3. While the public static Chave is false, being
 * inside shows a localized "find the key" message. Once Chave is true, the message is destroyed
 * and being inside shows ButtonObj instead. Click saves progress 4 and plays the SoundDoor sound,
 * and Update loads scene 4 when it ends.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TriggerP_Pass03_Scene02_Subsolo : MonoBehaviour
{
    /// <summary>
    /// ATV tracks presence inside the trigger; Gati true means the prompt is currently hidden, so
    /// each show or hide happens once per change.
    /// </summary>
    bool ATV, Gati = true;
    public GameObject Msg, ButtonObj;

    public static bool Chave;

    void Start()
    {
        // Chave is static and outlives scene loads, so it is cleared whenever this trigger starts.
        Chave = false;
        if (PlayerPrefs.GetInt("SalveNum") != 3)
        {
            Destroy(ButtonObj);
            Destroy(gameObject);
        }

        if (PlayerPrefs.GetInt("IdiomaPrefs") == 0)
        {
            Msg.GetComponent<Text>().text = "Encontre a chave.";
        }
        else
        {
            Msg.GetComponent<Text>().text = "Find the key.";
        }
    }

    private void Update()
    {
        // If Chave turns true while the message is showing, Gati stays false. ButtonObj then
        // appears only after leaving and re-entering the trigger.
        if (Chave)
        {
            if (ATV && Gati == true)
            {
                ButtonObj.SetActive(true);
                Gati = false;
            }

            if (ATV == false && Gati == false)
            {
                ButtonObj.SetActive(false);
                Gati = true;
            }

            if(Msg != null)
            {
                Destroy(Msg);
            }

            

        } else
        {
            // Msg may already be destroyed by the branch above, so each use checks for null.
            if (ATV && Gati == true && Msg != null)
            {
                Msg.SetActive(true);
                Gati = false;
            }

            if (ATV == false && Gati == false && Msg != null)
            {
                Msg.SetActive(false);
                Gati = true;
            }
        }


        // Waits for the door sound started by Click to finish before loading scene 4.
        if (SoundDoor.Play == true && SoundDoor.Audio.isPlaying == false)
        {
            SceneManager.LoadScene(4);
        }

    }

    public void Click()
    {
        PlayerPrefs.SetInt("SalveNum", 4);
        SoundDoor.Audio.Play();
        SoundDoor.Play = true;
    }

    void OnTriggerEnter()
    {
        ATV = true;
    }

    void OnTriggerExit()
    {
        ATV = false;
    }
}
