/*
 * Swings a Light's intensity between the inspector minimum and maximum, turning around each time a
 * bound is reached.
 */
using UnityEngine;

public class LightProblemNews : MonoBehaviour
{
    public Light Luz;

    private float LightIntensitCof;
    public float MinimoLightIntensity;
    public float MaximoLightIntensity;
    private bool Atv;

    private void Update()
    {
        // Atv set means the value is falling toward the minimum; cleared, as at start from 0,
        // means rising by about 0.5 per frame.
        if(Atv == true)
        {
            LightIntensitCof -= 0.5f - Time.deltaTime;
        }
        else
        {
            LightIntensitCof += 0.5f + Time.deltaTime;
        }
        if (LightIntensitCof >= MaximoLightIntensity)
        {
            Atv = true;
        }
        if (LightIntensitCof <= MinimoLightIntensity)
        {
            Atv = false;
        }
        Luz.intensity = LightIntensitCof;
    }
}
