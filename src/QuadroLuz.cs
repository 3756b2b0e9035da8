/*
 * Drives a light switch panel: a lever, a UI button and three parallel arrays of light objects.
 * Start applies the saved state, wires the button to OnBtn and labels it by language. OnBtn (from
 * the button or the Cancel input) sets onOff. Update then calls SwitchedOn, which swings the lever
 * down, turns on the lights and removes the off models. After the switch sound ends, SwitchedOn
 * destroys the button and this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuadroLuz : MonoBehaviour
{
    public GameObject button;
    public GameObject Alavanca;
    /// <summary>
    /// All three arrays are walked by the same index up to Light.Length, so LightObjOn and
    /// LightObjOff need at least as many entries as Light.
    /// </summary>
    public GameObject[] LightObjOn, LightObjOff, Light;

    [Space(20)]
    [HideInInspector]
    public bool atvButton;
    public bool onOff;
    int x;

    private void Start()
    {

        // Progress value 5 means the lights were already switched on, so the on state is applied
        // at once and OnBtn also sets the shared static flag.
        if(PlayerPrefs.GetInt("SalveNum") == 5)
        {
            OnBtn();
            for (x = 0; x < Light.Length; x++)
            {
                Light[x].SetActive(true);
                LightObjOn[x].SetActive(true);
                Destroy(LightObjOff[x]);
            }

        } else
        {
            for (x = 0; x < Light.Length; x++)
            {
                LightObjOn[x].SetActive(false);
                Light[x].SetActive(false);
                LightObjOff[x].SetActive(true);
            }

        }
        
        button.GetComponent<Button>().onClick.AddListener(OnBtn);

        if (PlayerPrefs.GetInt("IdiomaPrefs") == 0)
        {
            button.GetComponentInChildren<Text>().text = "Ligar";
        }
        else
        {
            button.GetComponentInChildren<Text>().text = "Turn On";
        }
    }

    private void Update()
    {
        if (Input.GetButtonDown("Cancel"))
        {
            OnBtn();
        }

        if(onOff == false)
        {
            // While off, the lever is pushed 5 degrees a frame until its local z reaches 306.
            if (Alavanca.GetComponent<Transform>().localRotation.eulerAngles.z < 306f)
            {
                Alavanca.GetComponent<Transform>().Rotate(0f, 0f, 5f);
            }
        }

        if(onOff == true)
        {
            SwitchedOn();
        } else if (atvButton == true)
        {
            button.SetActive(true);
        } else
        {
            button.SetActive(false);
        }
    }
    void SwitchedOn()
    {
        // Once switched on, the lever swings back at 300 degrees a second until z is 180 or less;
        // only then are the lights turned on.
        if (onOff == true && Alavanca.GetComponent<Transform>().localRotation.eulerAngles.z > 180f)
        {
            Alavanca.GetComponent<Transform>().Rotate(0f, 0f, -Time.deltaTime * 300f);
        }
        else
        {
            // OnBtn cleared atvButton, so here it acts as a played-once flag: the sound starts a
            // single time, and only when progress is 0.
            if (PlayerPrefs.GetInt("SalveNum") == 0 && atvButton == false)
            {
                GetComponent<AudioSource>().Play();
                atvButton = true;
            }

            for (x = 0; x < Light.Length; x++)
            {
                Light[x].SetActive(true);
                LightObjOn[x].SetActive(true);
                Destroy(LightObjOff[x]);
            }
                

            // Teardown waits for that sound; if the source is silent, it happens in the same
            // frame.
            if (!GetComponent<AudioSource>().isPlaying)
            {
                Destroy(button);
                Destroy(gameObject);
            }
        }
    }


    void OnBtn()
    {
        TriggerP_Pass01_Scene01.quadroLuz = true;
        onOff = true;
        button.SetActive(false);
        atvButton = false;
    }

    void OnTriggerEnter()
    {
        atvButton = true;
    }

    void OnTriggerExit()
    {
        atvButton = false;
    }
}
