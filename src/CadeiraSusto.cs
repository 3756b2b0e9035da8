/*
 * Plays a chair animation and sound once the player enters the trigger, then removes itself. The
 * PlayerPrefs flag Trigger remembers that the scare happened, so a later load replays it with the
 * sound muted. A SalveNum of 1 clears the flag instead.
 */
using UnityEngine;


public class CadeiraSusto : MonoBehaviour
{
    public GameObject CadeiraObj;
    bool atv;
    bool control;

    private void Start()
    {
        if(PlayerPrefs.GetInt("SalveNum") == 1)
        {
            PlayerPrefs.SetInt("Trigger", 0);
        }

        if (PlayerPrefs.GetInt("Trigger") == 1 && PlayerPrefs.GetInt("SalveNum") != 1)
        {
            atv = true;
            GetComponent<AudioSource>().volume = 0;

        }

    }
    void Update()
    {
        if (atv == true && control == false)
        {
            CadeiraObj.GetComponent<Animation>().Play();
            GetComponent<AudioSource>().Play();
            GetComponent<BoxCollider>().enabled = false;
            control = true;
        }

        // Cleanup waits until both the animation and the sound have finished after activation.
        if (CadeiraObj.GetComponent<Animation>().isPlaying == false && atv == true && GetComponent<AudioSource>().isPlaying == false)
        {
            Destroy(CadeiraObj.GetComponent<Animation>(), 2);
            Destroy(gameObject);

        }
    }

   void OnTriggerEnter()
    {
        atv = true;
        PlayerPrefs.SetInt("Trigger",1);
        
    }

}
