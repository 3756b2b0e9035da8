/*
 * Runs only at saved progress 1; otherwise Start destroys the character and this object. Entering
 * the trigger plays a sound and activates the character, and when the character's animation stops,
 * Update destroys both.
 */
using UnityEngine;

public class TriggerDestroyFantasma : MonoBehaviour
{
    public GameObject personagem;

    private void Start()
    {
        if(PlayerPrefs.GetInt("SalveNum") != 1)
        {
            Destroy(personagem);
            Destroy(gameObject);
        }
    }
    private void Update()
    {
        if(personagem.activeSelf == true && personagem.GetComponent<Animation>().isPlaying == false)
        {
            Destroy(personagem);
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter()
    {
        if (personagem.activeSelf == false)
        {
            GetComponent<AudioSource>().Play();
            personagem.SetActive(true);
        }
    }
}
