using UnityEngine;
using UnityEngine.UI;
using TMPro;
using CnControls;

public class Cadeiras : MonoBehaviour
{
    float tempo;
    /// <summary>
    /// Static and shared by every chair script. Reset on each scene load so the chairs spin
    /// again.
    /// </summary>
    public static bool Ativar = false;

    private void Awake()
    {
        Ativar = false;
    }

    // Update is called once per frame
    void Update()
    {
        tempo += Time.deltaTime;
        // After 3 seconds the chairs stop spinning and this component removes itself.
        if (tempo > 3)
        {
            Ativar = true;
        }

        if (Ativar == false)
        {
            transform.Rotate(0, Time.deltaTime * 30, 0);
        }
        else
        {
            Destroy(this);
        }

    }
}
