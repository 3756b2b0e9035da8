/*
 * Opens a door once, by turning ObjetoRotate about its local y axis. While something is inside the
 * trigger, BtnAtv is shown, and ComandoInput sets Controle and saves a per-door flag under "porta"
 * plus codeIden. Update then swings the door at 60 degrees a second, activates ObjDentro and plays
 * Sound once. When the door reaches its end angle, Update destroys this object and leaves the door
 * open. Awake uses the saved flag and the stored progress value to restore an already opened door.
 */
using UnityEngine;
using UnityEngine.UI;

public class PortaNew : MonoBehaviour
{
    public GameObject ObjetoRotate;
    public GameObject ObjDentro;
    /// <summary>
    /// Once true, Update turns the door every frame; it is set by ComandoInput or restored in
    /// Awake.
    /// </summary>
    bool Controle;
    public GameObject BtnAtv;
    /// <summary>
    /// True only while something is inside the trigger; ComandoInput does nothing otherwise.
    /// </summary>
    bool GateChamaBtn;
    public bool Inverter;
    public int codeIden;
    public AudioClip Sound;
    bool SoundControl = true;

    public int SalveNum;

    private void Awake()
    {
        // When the stored progress differs from this door's SalveNum and the door was saved as
        // opened, it reopens on load with its AudioSource muted. When the progress equals
        // SalveNum, the flag is cleared instead and the door stays closed.
        if(PlayerPrefs.GetInt("SalveNum") != SalveNum)
        {
            if(PlayerPrefs.GetInt("porta" + codeIden) == 1)
            {
                Controle = true;
                GetComponent<AudioSource>().volume = 0f;
            }
        } else
        {
            PlayerPrefs.SetInt("porta" + codeIden, 0);
        }
    }

    void Update()
    {
        if (Controle)
        {
            // Local Euler y runs 0 to 360; from 0 the door needs about 1.6 s at 60 degrees a
            // second to pass 95, and this object is then destroyed.
            if (ObjetoRotate.transform.localRotation.eulerAngles.y < 95f && Inverter == false)
            {
                if (ObjDentro != null)
                {
                    ObjDentro.SetActive(true);
                }

                if (SoundControl)
                {
                    GetComponent<AudioSource>().clip = Sound;
                    GetComponent<AudioSource>().Play();
                    SoundControl = false;
                }

                ObjetoRotate.transform.Rotate(0f, Time.deltaTime * 60f, 0f);
                BtnAtv.SetActive(false);
                if (ObjetoRotate.transform.localRotation.eulerAngles.y >= 95f)
                {
                    Destroy(gameObject);
                }

            }
        }

        if (Controle)
        {
            // The inverted door swings the other way while y is above 1 and ends by destroying
            // this object once y drops under 5.
            if (ObjetoRotate.transform.localRotation.eulerAngles.y > 1f && Inverter == true)
            {
                if (ObjDentro != null)
                {
                    ObjDentro.SetActive(true);
                }

                if (SoundControl)
                {
                    GetComponent<AudioSource>().clip = Sound;
                    GetComponent<AudioSource>().Play();
                    SoundControl = false;
                }

                ObjetoRotate.transform.Rotate(0f, -Time.deltaTime * 60, 0f);
                BtnAtv.SetActive(false);
                if (ObjetoRotate.transform.localRotation.eulerAngles.y < 5f)
                {
                    Destroy(gameObject);
                }

            }
        }
    }

    public void ComandoInput()
    {
        if (GateChamaBtn)
        {
            Controle = true;
            BtnAtv.SetActive(false);
            // Saving the flag lets Awake reopen this door the next time the scene loads.
            PlayerPrefs.SetInt("porta" + codeIden, 1);
        }
    }

    void OnTriggerEnter()
    {
        if (GateChamaBtn == false)
        {
            BtnAtv.SetActive(true);
            GateChamaBtn = true;
        }
    }

    void OnTriggerExit()
    {
        if (GateChamaBtn == true)
        {
            BtnAtv.SetActive(false);
            GateChamaBtn = false;
        }
    }
}
