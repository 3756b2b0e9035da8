/*
 * Plays an opening sequence of six picture panels. It fades in from black, then fades the screen
 * and the sound out to a scene loaded in the background. Start begins loading build index 6 with
 * activation held, picks the Portuguese or English sprites and sets up the black overlay. Update
 * runs Open until ProximaC sets Atv and then runs TheEnd, while Escape jumps straight to build
 * index 2.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Scene00_1N : MonoBehaviour
{
    public GameObject Black;
    public GameObject HbImage1, HbImage2, HbImage3, HbImage4, HbImage5, HbImage6;
    [Space(20)]
    public GameObject Caregamento;
    [Header("Texturas")]
    public Sprite Hb1Ptbr;
    public Sprite Hb2Ptbr;
    public Sprite Hb3Ptbr;
    public Sprite Hb4Ptbr;
    public Sprite Hb5Ptbr;
    public Sprite Hb6Ptbr;
    [Space(10)]
    public Sprite Hb1Ing;
    public Sprite Hb2Ing;
    public Sprite Hb3Ing;
    public Sprite Hb4Ing;
    public Sprite Hb5Ing;
    public Sprite Hb6Ing;


    bool Atv;
    Color CL;
    /// <summary>
    /// The listener volume at start; Calc uses it so the fade-out rate scales with it.
    /// </summary>
    float volume;

    float Tp;
    AsyncOperation Load;

    // Start is called before the first frame update
    void Start()
    {
        Load = SceneManager.LoadSceneAsync(6);

        // With activation off, Unity holds the load at progress 0.9, and TheEnd waits for that
        // value.
        Load.allowSceneActivation = false;
        volume = AudioListener.volume;
        if (PlayerPrefs.GetInt("IdiomaPrefs") == 0)
        {
            HbImage1.GetComponent<Image>().sprite = Hb1Ptbr;
            HbImage2.GetComponent<Image>().sprite = Hb2Ptbr;
            HbImage3.GetComponent<Image>().sprite = Hb3Ptbr;
            HbImage4.GetComponent<Image>().sprite = Hb4Ptbr;
            HbImage5.GetComponent<Image>().sprite = Hb5Ptbr;
            HbImage6.GetComponent<Image>().sprite = Hb6Ptbr;
        }
        else
        {
            HbImage1.GetComponent<Image>().sprite = Hb1Ing;
            HbImage2.GetComponent<Image>().sprite = Hb2Ing;
            HbImage3.GetComponent<Image>().sprite = Hb3Ing;
            HbImage4.GetComponent<Image>().sprite = Hb4Ing;
            HbImage5.GetComponent<Image>().sprite = Hb5Ing;
            HbImage6.GetComponent<Image>().sprite = Hb6Ing;
        }

        Black.GetComponent<Image>().color = CL;
        // CL becomes opaque black only after it was assigned to the image, so the image gets this
        // colour on the first Open call.
        CL.r = 0;
        CL.g = 0;
        CL.b = 0;
        CL.a = 1;
        Black.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // The held load of scene 6 is let through, or the menu load would wait behind it.
            Load.allowSceneActivation = true;
            SceneManager.LoadScene(2);

            if (FindObjectOfType<AdsManager>() != null)
            {
                AdsManager.Instance.ShowVideo();
            }
        }

        if (!Atv)
        {
            Open();
        }
        else
        {
            TheEnd();
        }
    }
    void Open()
    {
        // Alpha falls by one unit per second, so from 1 the overlay is hidden after about 0.9 s.
        if (CL.a >= 0.1f)
        {
            CL.a -= Time.deltaTime;
            Black.GetComponent<Image>().color = CL;
        }
        else
        {
            Black.SetActive(false);
        }
    }

    float Calc()
    {
        // This is 0.88 of the starting volume per second. Over a full 1.2 s fade it removes 1.2 ×
        // 0.88 = 1.056 times the starting volume.
        return (2.2f * volume) / 2.5f;
    }

    void TheEnd()
    {
        if (CL.a < 1)
        {
            Black.SetActive(true);
            CL.a += Time.deltaTime / 1.2f;
            AudioListener.volume -= (Time.deltaTime * Calc());
            Black.GetComponent<Image>().color = CL;
        }
        else
        {
            if (Load.progress >= 0.9f)//load
            {
                Load.allowSceneActivation = true;
            }
            else
            {
                // The loading indicator appears only if activation is still pending a second after
                // the screen went fully black.
                if (Tp >= 1)
                {
                    if (Caregamento.activeSelf == false)
                    {
                        Caregamento.SetActive(true);
                    }
                }
                else
                {
                    Tp += Time.deltaTime;
                }
            }
        }

    }

    /// <summary>
    /// Switches from fade-in to fade-out; nothing in this class clears the flag again.
    /// </summary>
    public void ProximaC()
    {
        Atv = true;
    }
}
