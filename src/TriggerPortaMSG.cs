/*
 * Active only when SalveNum is 3; shows a button while the player is inside the trigger. Clicking
 * it shows Msg, plays this object's audio and disables the collider. The object removes itself
 * once that audio stops.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;
using CnControls;


public class TriggerPortaMSG : MonoBehaviour
{
    public GameObject Msg;
    public GameObject Button;
    bool Atv;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("SalveNum") != 3){
            Destroy(Msg);
            Destroy(Button);
            Destroy(gameObject);
        }
    }

 
    void Update()
    {
       
        // Atv latches once Msg is active, so the object is destroyed only after the audio started
        // by Click has stopped.
        if (Msg.activeSelf == true && Atv == false)
        {
            Atv = true;
        }
        

        if (GetComponent<AudioSource>().isPlaying == false && Atv == true)
        {
            Destroy(gameObject);
        }



    }

    public void Click(){
        Msg.SetActive(true);
        Destroy(Button);
        GetComponent<AudioSource>().Play();
        GetComponent<BoxCollider>().enabled = false;


    }

        void OnTriggerEnter()
    {
        Button.SetActive(true);

    }
    void OnTriggerExit()
    {
        Button.SetActive(false);

    }

}
