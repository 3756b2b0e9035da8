/*
 * Replays the piano animation with a randomly chosen clip each time its AudioSource goes quiet.
 * The first trigger entry plays Audio2, activates TriggerFantasma and clears Tocar. After that,
 * once the sound ends, Update removes the piano's Animation and AudioSource and destroys this
 * object.
 */
using UnityEngine;

public class Piano : MonoBehaviour
{
    int Valor;
    bool Tocar = true;

    public GameObject PianoObj;

    float Tp;

    public AudioClip Audio1;
    public AudioClip Audio2;

    public GameObject TriggerFantasma;

    void Update()
    {
        if (Tp <= .3f && !PianoObj.GetComponent<AudioSource>().isPlaying && Tocar)
        {
            // Random.Range with ints excludes the upper bound, so Valor is 0 to 3: values 0, 1 and
            // 2 pick Audio1 below and only 3 picks Audio2.
            Valor = Random.Range(0, 4);
            Tp += Time.deltaTime;
        }
        else
        {
            if (Valor <= 2 && !PianoObj.GetComponent<AudioSource>().isPlaying && Tocar)
            {
                PianoObj.GetComponent<Animation>().Play();
                PianoObj.GetComponent<AudioSource>().PlayOneShot(Audio1);
            }

            if (Valor > 2 && Valor <= 4 && !PianoObj.GetComponent<AudioSource>().isPlaying && Tocar)
            {
                PianoObj.GetComponent<Animation>().Play();
                PianoObj.GetComponent<AudioSource>().PlayOneShot(Audio2);
            }
            // This branch also runs every frame while a sound plays, so Tp keeps restarting at
            // zero and each silence is followed by a fresh 0.3 s of rolling.
            Tp = 0;
        }

        if (!Tocar && !PianoObj.GetComponent<AudioSource>().isPlaying)
        {
            Destroy(PianoObj.GetComponent<Animation>());
            Destroy(PianoObj.GetComponent<AudioSource>());
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter()
    {
        if (Tocar)
        {
            PianoObj.GetComponent<Animation>().Play();
            PianoObj.GetComponent<AudioSource>().PlayOneShot(Audio2);
            TriggerFantasma.SetActive(true);
            Tocar = false;
        }
    }

}
