/*
 * Guards the house entrance. Its trigger zone shows a hint until both static flags Chave and
 * quadroLuz are true, and then offers an Enter button instead. Entrar saves progress, plays this
 * object's sound and shows BlackDoor, and Update loads build index 4 once that sound has stopped.
 * Nothing in this class sets the flags to true, and Start clears both, so they only become true if
 * set after this Start runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TriggerP_Pass01_Scene01 : MonoBehaviour
{
    bool ATV;
    /// <summary>
    /// Gati records that the shown state still needs changing, so each SetActive call runs once per
    /// entry or exit rather than every frame.
    /// </summary>
    bool Gati = true;
    public static bool Chave, quadroLuz;
    public GameObject Msg, BtnEntrarCS, BtnEntrarCSTxt, BlackDoor;

    // Start is called before the first frame update
    void Start()
    {
        // Once Entrar has stored SalveNum 1, a later load removes the whole entrance setup.
        // Destroy takes effect at the end of the frame, so the rest of Start still runs on these
        // objects.
        if (PlayerPrefs.GetInt("SalveNum") > 0)
        {
            Destroy(Msg);
            Destroy(BtnEntrarCS);
            Destroy(BlackDoor);
            Destroy(this.gameObject);
        }

        BtnEntrarCS.GetComponent<Button>().onClick.AddListener(Entrar);

        if (PlayerPrefs.GetInt("IdiomaPrefs") == 0)
        {
            Msg.GetComponent<Text>().text = "Encontre a chave para entrar na casa!";

            BtnEntrarCSTxt.GetComponent<Text>().text = "Entrar";
        }
        else
        {
            Msg.GetComponent<Text>().text = "Find the key and enter house!";
            BtnEntrarCSTxt.GetComponent<Text>().text = "Enter";
        }
        Msg.SetActive(false);
        Chave = false;
        quadroLuz = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (!Chave || !quadroLuz)
        {
            Mensagem();
        }
        else
        {
            EntrarMsg();
        }

        // Once Entrar has shown BlackDoor, the scene changes on the first frame after the clip
        // stops playing.
        if (!GetComponent<AudioSource>().isPlaying && BlackDoor.activeSelf == true)
        {
            SceneManager.LoadScene(4); //C3P3
        }

    }

    void Entrar()
    {
        PlayerPrefs.SetInt("ContinueSN", 1);
        // SalveNum 1 makes Carregar load build index 8 the next time it runs.
        PlayerPrefs.SetInt("SalveNum", 1);
        PlayerPrefs.SetInt("DIFIControl", 1);

        GetComponent<AudioSource>().Play();
        BlackDoor.SetActive(true);
    }

    void EntrarMsg()
    {
        if (ATV && (Gati || Msg.activeSelf))
        {
            Msg.SetActive(false);
            BtnEntrarCS.SetActive(true);
            Gati = false;
        }

        if (!ATV && !Gati)
        {
            BtnEntrarCS.SetActive(false);
            Gati = true;
        }
    }

    void Mensagem()
    {
        if (!Chave)
        {
            if (PlayerPrefs.GetInt("IdiomaPrefs") == 0)
            {
                Msg.GetComponent<Text>().text = "Encontre a chave para entrar na casa!";
            }
            else
            {
                Msg.GetComponent<Text>().text = "Find the key and enter house!";
            }
        }
        else
        {
            if (PlayerPrefs.GetInt("IdiomaPrefs") == 0)
            {
                Msg.GetComponent<Text>().text = "Você precisa ligar a energia da casa.";
            }
            else
            {
                Msg.GetComponent<Text>().text = "Turn on the power.";
            }
        }

        // Same edge guard as EntrarMsg; both share Gati. A hint still shown when the mode switches
        // is swapped for the Enter button by EntrarMsg.
        if (ATV && Gati)
        {
            Msg.SetActive(true);
            Gati = false;
        }

        if (!ATV && !Gati)
        {
            Msg.SetActive(false);
            Gati = true;
        }
    }


    private void OnTriggerEnter()
    {
        ATV = true;
    }

    /// <summary>
    /// ATV flips for any collider that enters or leaves; which collider it is never gets checked.
    /// </summary>
    private void OnTriggerExit()
    {
        ATV = false;
    }
}
