/*
 * Opens a door when the player presses the prompt button or the Q key. The first call plays the
 * sound and reveals ObjDentro. PortaObj then rotates at 60 degrees per second until its local y
 * angle reaches 180, and at that point this trigger object is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;
using CnControls;


public class TriggerPortaPorao : MonoBehaviour
{
    public GameObject ButtonAtv;
    bool Abrir;
    public GameObject PortaObj;
    public AudioClip Sound;
    public GameObject ObjDentro;
    bool SoundControl = true;

    void Start()
    {
         ObjDentro.SetActive(false);
        ButtonAtv.SetActive(false);
    }

    void Update()
    {
        if (Abrir == true)
        {
            if (PortaObj.transform.localRotation.eulerAngles.y < 180)
            {
                PortaObj.transform.Rotate(0, Time.deltaTime * 60, 0);
            }
        }

        if (Abrir == true)
        {
            if (PortaObj.transform.localRotation.eulerAngles.y >= 180)
            {
                Destroy(gameObject);
            }
        }

        if (Input.GetKeyDown(KeyCode.Q))
        {
            AbrirPorta();
        }
    }

    public void AbrirPorta(){

        Abrir = true;
         // SoundControl keeps repeat calls, such as pressing Q again, from replaying the sound or
         // re-enabling ObjDentro.
         if (SoundControl == true)
        {
            GetComponent<AudioSource>().clip = Sound;
            GetComponent<AudioSource>().Play();
            SoundControl = false;
            ObjDentro.SetActive(true);
        }

        Destroy(ButtonAtv);
    }

     void OnTriggerEnter()
    {
        // AbrirPorta destroys ButtonAtv, so this null check keeps later trigger events from
        // touching it.
        if (ButtonAtv != null)
        {
            ButtonAtv.SetActive(true);
        }
    }

    void OnTriggerExit()
    {
        if (ButtonAtv != null)
        {
            ButtonAtv.SetActive(false);
        }
    }

}
