/*
 * Plays SomSusto on demand through the static Instance assigned in Start; callers such as
 * TriggerCaixa rely on Start having run first.
 */
using UnityEngine;

public class SustoSom : MonoBehaviour
{
    public AudioClip SomSusto;

    public static SustoSom Instance { get; set; }

    AudioSource Source;

    void Start()
    {
        Instance = this;
        Source = GetComponent<AudioSource>();

    }

    public void PlaySom()
    {
        Source.GetComponent<AudioSource>().PlayOneShot(SomSusto);
    }
}
