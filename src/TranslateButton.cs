using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets the child Text of a button from the two inspector strings; the first child Text found is
/// used.
/// </summary>
public class TranslateButton : MonoBehaviour
{
    public string Pt, Ing;
    // Start is called before the first frame update
    void Start()
    {
        if (PlayerPrefs.GetInt("IdiomaPrefs") == 0)
        {
            GetComponentInChildren<Text>().text = Pt;
        }
        else
        {
            GetComponentInChildren<Text>().text = Ing;
        }
        Destroy(this);
    }
}
