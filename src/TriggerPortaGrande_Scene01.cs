/*
 * Opens the big door once on trigger entry by playing PortaAnime's animation and this object's
 * sound. After the sound ends, it destroys ObjetosFora and the door's Animation, and destroys this
 * object a second later. With saved progress above zero, Start strips the Animation and removes
 * the trigger, leaving the door as it is.
 */
using UnityEngine;

public class TriggerPortaGrande_Scene01 : MonoBehaviour
{
    bool ATV, Anime = true;
    public GameObject PortaAnime;
    public GameObject ObjetosFora;

    void Start()
    {
        if(PlayerPrefs.GetInt("SalveNum") > 0)
        {
            Destroy(PortaAnime.GetComponent<Animation>());
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (ATV && Anime)
        {
            PortaAnime.GetComponent<Animation>().Play();
            GetComponent<AudioSource>().Play();
            Anime = false;
        }


        if(ATV && Anime == false && GetComponent<AudioSource>().isPlaying == false)
        {
            Destroy(ObjetosFora);
            Destroy(PortaAnime.GetComponent<Animation>());
            Destroy(gameObject, 1);
        }
    }

    void OnTriggerEnter()
    {
        ATV = true;
    }

}
