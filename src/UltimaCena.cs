/*
 * Active only when SalveNum is 5, where it plays its audio at start. After something enters the
 * trigger, it fades TelaBlack in over about 1.5 seconds and then loads scene 12.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using TMPro;
using CnControls;
public class UltimaCena : MonoBehaviour
{
    public GameObject TelaBlack;
    bool Atv;
    Color color;

    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("SalveNum") != 5)
        {
            Destroy(TelaBlack);
            Destroy(gameObject);
        }
        else
        {
            GetComponent<AudioSource>().Play();
        }

        

    }

    // Update is called once per frame
    void Update()
    {

        if (Atv == true)
        {
            TelaBlack.GetComponent<Image>().color = color;
            color.a += Time.deltaTime / 1.5f;
        }

        // Checked every frame, so the scene loads as soon as the fade reaches full opacity.
        if (color.a >= 1)
        {
            SceneManager.LoadScene(12);
        }
    }

    void OnTriggerEnter()
    {
        Atv = true;


    }
}
