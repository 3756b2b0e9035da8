/*
 * Shows BtnObj while something is inside the trigger. Click plays this object's sound, shows
 * BlackScreen and saves progress 5. Update loads scene 4 once BlackScreen is active and the sound
 * has ended.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TriggerP_Pass05_Scene04 : MonoBehaviour
{
    public GameObject BtnObj, BlackScreen;

    private void Update()
    {
        if (BlackScreen.activeSelf == true && GetComponent<AudioSource>().isPlaying == false)
        {
            SceneManager.LoadScene(4);
        }
    }

    public void Click()
    {
        GetComponent<AudioSource>().Play();
        BlackScreen.SetActive(true);
        PlayerPrefs.SetInt("SalveNum", 5);

    }

    void OnTriggerEnter()
    {
        BtnObj.SetActive(true);
    }

    void OnTriggerExit()
    {
        BtnObj.SetActive(false);
    }
}
