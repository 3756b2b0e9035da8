/*
 * Flickers a light on a fixed timetable: a timer advances each frame, short windows between 3 and
 * 11.35 seconds call LuzTrue, and every other moment calls LuzFalse. Past 12 seconds the timer
 * drops back to 2, so the pattern repeats roughly every 10 seconds. Without Modo2 the Light and
 * Obj are switched together; with Modo2 only the intensity changes, Minimo during on-windows and
 * Maximo otherwise.
 */
using UnityEngine;

public class LightWithProblem : MonoBehaviour
{
    public Light Luz;
    private float TimeLigth;
    public GameObject Obj;
    public bool Modo2;

    public float Minimo;
    public float Maximo;

    private void Start()
    {
        LuzFalse();
    }

    void Update()
    {
        TimeLigth += Time.deltaTime;
        // Only the first matching window runs. Most windows are about 0.05 s wide, so a frame
        // taking 0.05 s or more can step over one.
        if(TimeLigth > 3f && TimeLigth < 3.05f)
        {
            LuzTrue();
        }
        else if (TimeLigth > 3.1f && TimeLigth < 3.15f)
        {
            LuzFalse();
        }
        else if (TimeLigth > 4f && TimeLigth < 4.05f)
        {
            LuzTrue();
        }
        else if (TimeLigth > 4.1f && TimeLigth < 4.15f)
        {
            LuzFalse();
        }
        else if (TimeLigth > 4.4f && TimeLigth < 4.45f)
        {
            LuzTrue();
        }
        else if (TimeLigth > 4.46f && TimeLigth < 4.5f)
        {
            LuzFalse();
        }
        else if (TimeLigth > 4.6f && TimeLigth < 4.65f)
        {
            LuzTrue();
        }
        else if (TimeLigth > 4.66f && TimeLigth < 4.7f)
        {
            LuzFalse();
        }
        else if (TimeLigth > 6f && TimeLigth < 6.1f)
        {
            LuzTrue();
        }
        else if (TimeLigth > 6.1f && TimeLigth < 6.15f)
        {
            LuzFalse();
        }
        else if (TimeLigth > 6.3f && TimeLigth < 6.35f)
        {
            LuzTrue();
        }
        else if (TimeLigth > 6.4f && TimeLigth < 6.45f)
        {
            LuzFalse();
        }
        else if (TimeLigth > 8.3f && TimeLigth < 8.35f)
        {
            LuzTrue();
        }
        else if (TimeLigth > 8.4f && TimeLigth < 8.45f)
        {
            LuzFalse();
        }
        else if (TimeLigth > 11f && TimeLigth < 11.1f)
        {
            LuzTrue();
        }
        else if (TimeLigth > 11.1f && TimeLigth < 11.15f)
        {
            LuzFalse();
        }
        else if (TimeLigth > 11.3f && TimeLigth < 11.35f)
        {
            LuzTrue();
        }
        else
        {
            // Outside every window the light is forced off each frame, so an on-window lasts only
            // while the timer is inside it.
            LuzFalse();
        }
        // Reset to 2 rather than 0, so the dark gap before the 3-second window is 1 second after
        // the first cycle instead of 3.
        if (TimeLigth > 12f)
        {
            TimeLigth = 2f;
        }
    }

    /// <summary>
    /// Obj must be assigned when Modo2 is false, since it is shown and hidden together with the
    /// Light.
    /// </summary>
    void LuzTrue()
    {
        if (Modo2 == false)
        {
            Luz.GetComponent<Light>().enabled = true;
            Obj.SetActive(true);
        }
        else
        {
            Luz.GetComponent<Light>().intensity = Minimo;
        }
    }
    void LuzFalse()
    {
        if (Modo2 == false)
        {
            Luz.GetComponent<Light>().enabled = false;
            Obj.SetActive(false);
        }
        else
        {
            Luz.GetComponent<Light>().intensity = Maximo;
        }
    }
}
