/*
 * Watches a QuadroLuz switch; once it is on with its button flag set, this object's Animation
 * plays once and the object is destroyed when playback stops.
 */
using UnityEngine;

public class LanternaNew : MonoBehaviour
{

    public QuadroLuz QL;
    private bool atv;
    private bool aux;

    void Update()
    {
        if (QL != null && QL.onOff == true)
            atv = QL.atvButton;

        if (atv == true)
        {
            // aux records that Play was already issued, so a later frame with nothing playing
            // means the clip has ended.
            if (GetComponent<Animation>().isPlaying == false && aux == false)
            {
                GetComponent<Animation>().Play();
                aux = true;
            }
            else if (GetComponent<Animation>().isPlaying == false)
                Destroy(gameObject);
        }
    }
}
