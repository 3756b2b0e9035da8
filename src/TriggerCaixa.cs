/*
 * On first trigger entry, plays the boxes animation, this object's sound and the shared scare
 * sound; Atv blocks replays. With progress 5, Start plays only the animation. Once the animation
 * and the sound are both silent, Update removes the Animation, the AudioSource and this object.
 */
using UnityEngine;

public class TriggerCaixa : MonoBehaviour
{
    public GameObject BoxesObj;
    bool Atv;

    private void Start()
    {
        if(PlayerPrefs.GetInt("SalveNum") == 5)
        {
            BoxesObj.GetComponent<Animation>().Play();
            Atv = true;
        }
    }

    void Update()
    {
        if(BoxesObj.GetComponent<Animation>().isPlaying == false && GetComponent<AudioSource>().isPlaying == false && Atv)
        {
            Destroy(BoxesObj.GetComponent<Animation>());
            Destroy(GetComponent<AudioSource>());
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter()
    {
        if (!Atv)
        {
            BoxesObj.GetComponent<Animation>().Play();
            GetComponent<AudioSource>().Play();
            SustoSom.Instance.PlaySom();
            Atv = true;
        }
    }
}
