/*
 * Shows this Image as an opaque, clickable gray while PrincipalScreen is active and as transparent
 * and ignoring raycasts while it is inactive. The Image is changed only when the state flips.
 */
using UnityEngine;
using UnityEngine.UI;

public class RunVisible : MonoBehaviour
{
    public GameObject PrincipalScreen;

    Color BtnCorrerColor;

    /// <summary>
    /// True means the hidden look is applied. Because it starts false, an already active screen
    /// leaves the Image as set up until the screen has been inactive once.
    /// </summary>
    bool Estabilize = false;

    private void Start()
    {
        // RGB is 0.69 gray on each channel; only alpha changes between the two states.
        BtnCorrerColor.r = 0.69f;
        BtnCorrerColor.g = 0.69f;
        BtnCorrerColor.b = 0.69f;

        if (PrincipalScreen.activeSelf == true && Estabilize == true)
        {
            BtnCorrerColor.a = 1;
            gameObject.GetComponent<Image>().raycastTarget = true;
            gameObject.GetComponent<Image>().color = BtnCorrerColor;
            Estabilize = false;
        }
        else if (PrincipalScreen.activeSelf == false && Estabilize == false)
        {
            BtnCorrerColor.a = 0;
            gameObject.GetComponent<Image>().raycastTarget = false;
            gameObject.GetComponent<Image>().color = BtnCorrerColor;
            Estabilize = true;
        }
    }

    void Update()
    {
        if(PrincipalScreen.activeSelf == true && Estabilize == true)
        {
            BtnCorrerColor.a = 1;
            gameObject.GetComponent<Image>().raycastTarget = true;
            gameObject.GetComponent<Image>().color = BtnCorrerColor;
            Estabilize = false;
        } else if(PrincipalScreen.activeSelf == false && Estabilize == false)
        {
            BtnCorrerColor.a = 0;
            gameObject.GetComponent<Image>().raycastTarget = false;
            gameObject.GetComponent<Image>().color = BtnCorrerColor;
            Estabilize = true;
        }
        
    }

}
