/*
 * On trigger entry, removes the Animation and AudioSource found under Brinquedo, then destroys
 * this trigger object.
 */
using UnityEngine;

public class TriggerBrinquedo : MonoBehaviour
{
    public GameObject Brinquedo;

    void OnTriggerEnter()
    {
        Destroy(Brinquedo.GetComponentInChildren<Animation>());
        Destroy(Brinquedo.GetComponentInChildren<AudioSource>());
        Destroy(gameObject);
    }
}
