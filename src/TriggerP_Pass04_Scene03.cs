/*
 * Shows Button while something is inside the trigger. Click plays this object's sound, shows
 * ScreenBlack and saves progress 3. Update loads scene 4 once ScreenBlack is active and the sound
 * has ended.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TriggerP_Pass04_Scene03 : MonoBehaviour
{
    public GameObject Button, ScreenBlack;

    private void Update()
    {
        if(ScreenBlack.activeSelf == true && GetComponent<AudioSource>().isPlaying == false)
        {
            SceneManager.LoadScene(4);
        }
    }

    public void Click()
    {
        GetComponent<AudioSource>().Play();
        ScreenBlack.SetActive(true);
        PlayerPrefs.SetInt("SalveNum", 3);
    }

    void OnTriggerEnter()
    {
        Button.SetActive(true);
    }

    void OnTriggerExit()
    {
        Button.SetActive(false);
    }
}
