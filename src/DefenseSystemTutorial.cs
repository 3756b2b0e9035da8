using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tutorial bar that swings between empty and full repeatedly.
/// </summary>
public class DefenseSystemTutorial : MonoBehaviour
{
    Slider SL;

    bool Atv;

    // Start is called before the first frame update
    void Start()
    {
        SL = GetComponent<Slider>();
    }

    // Update is called once per frame
    void Update()
    {
        // Atv flips only at the ends, so the bar falls from full to empty and rises back, at 2
        // value units per second.
        if (SL.normalizedValue >= 1)
        {
            Atv = true;
        }

        if (SL.normalizedValue <= 0)
        {
            Atv = false;
        }

        if (Atv)
        {
            SL.value -= Time.deltaTime * 2;
        }
        else
        {
            SL.value += Time.deltaTime * 2;
        }
    }
}
