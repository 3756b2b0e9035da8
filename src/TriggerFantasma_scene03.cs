/*
 * After trigger entry, plays the ghost's Correr clip, PositionObj's animation, this object's sound
 * and the shared scare sound, once. It removes the ghost when PositionObj moves far enough along
 * z. After the sound ends, it destroys PositionObj and this object.
 */
using UnityEngine;

public class TriggerFantasma_scene03 : MonoBehaviour
{
    public GameObject Fantasma;
    public AnimationClip Correr;
    public GameObject PositionObj;
    bool Ativar;
    bool Control;

    public AudioClip Sound;

    private void Update()
    {
        if(Ativar && Fantasma != null && Control == false)
        {
            Fantasma.GetComponent<Animation>().clip = Correr;
            Fantasma.GetComponent<Animation>().Play();
            PositionObj.GetComponent<Animation>().Play();
            GetComponent<AudioSource>().PlayOneShot(Sound);
            SustoSom.Instance.PlaySom();
            Control = true;
        }


        if (Ativar && Fantasma != null)
        {
            // z + 9.03 > 1 holds once PositionObj's world z exceeds -8.03; the ghost goes then,
            // while cleanup below also waits for the sound.
            if (PositionObj.transform.position.z + 9.03 > 1)
            {
                Destroy(Fantasma);
            }
        }

        if (Ativar)
        {
            if (PositionObj.transform.position.z + 9.03 > 1 && GetComponent<AudioSource>().isPlaying == false)
            {
                Destroy(PositionObj);
                Destroy(gameObject);
            }
        }
    }

    void OnTriggerEnter()
    {
        Ativar = true;
    }
}
