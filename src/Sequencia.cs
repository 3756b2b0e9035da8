/*
 * Animates this UI Image through images 0 to 8, one frame every 0.1 s. It then holds the last
 * frame until Tp passes 1.5 s and the cycle restarts. When SelectJoy is saved as 1, Start shows
 * images[9] and removes the component instead, so images needs ten entries.
 */
using UnityEngine;
using UnityEngine.UI;

public class Sequencia : MonoBehaviour
{
    public Sprite[] images;

    float Tp;

    void Start()
    {
        if(PlayerPrefs.HasKey("SelectJoy") && PlayerPrefs.GetInt("SelectJoy") == 1)
        {
            GetComponent<Image>().sprite = images[9];
            // Destroy takes effect at the end of the frame; disabling first keeps Update from
            // overwriting images[9] in the meantime.
            enabled = false;
            Destroy(this);
        }
    }

    // Update is called once per frame
    void Update()
    {
        Tp += Time.deltaTime;

        // Example: at Tp = 0.25 the third branch shows images[2]; from 0.8 to 1.5 s the final else
        // keeps images[8] up, a 0.7 s pause.
        if (Tp <= .1f)
        {
            GetComponent<Image>().sprite = images[0];
        }
        else if (Tp <= .2f && Tp >= .1f)
        {
            GetComponent<Image>().sprite = images[1];
        }
        else if (Tp <= .3f && Tp >= .2f)
        {
            GetComponent<Image>().sprite = images[2];
        }
        else if (Tp <= .4f && Tp >= .3f)
        {
            GetComponent<Image>().sprite = images[3];
        }
        else if (Tp <= .5f && Tp >= .4f)
        {
            GetComponent<Image>().sprite = images[4];
        }
        else if (Tp <= .6f && Tp >= .5f)
        {
            GetComponent<Image>().sprite = images[5];
        }
        else if (Tp <= .7f && Tp >= .6f)
        {
            GetComponent<Image>().sprite = images[6];
        }
        else if (Tp <= .8f && Tp >= .7f)
        {
            GetComponent<Image>().sprite = images[7];
        }
        else
        {
            GetComponent<Image>().sprite = images[8];
        }

        if (Tp > 1.5f)
        {
            Tp = 0f;
        }
    }
}
