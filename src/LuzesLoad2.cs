/*
 * Chooses between the lit and unlit versions of a scene object from the saved SalveNum value; for
 * value 3 it also removes the Lights objects.
 */
using UnityEngine;

public class LuzesLoad2 : MonoBehaviour
{
    public GameObject[] Lights;
    public GameObject Acesa;
    public GameObject Apagada;

    private void Start()
    {
        // Any value other than 3 keeps Acesa and removes this component, so Update never runs.
        if (PlayerPrefs.GetInt("SalveNum") != 3)
        {
            Destroy(Apagada);
            enabled = false;
            Destroy(this);
        }
        else
        {
            Destroy(Acesa);
        }
    }

    /// <summary>
    /// Runs every frame, so Lights entries are destroyed even if assigned later.
    /// </summary>
    private void Update()
    {
        for (int a =0; a < Lights.Length; a++)
        {
            Destroy(Lights[a]);
        }
    }
}
