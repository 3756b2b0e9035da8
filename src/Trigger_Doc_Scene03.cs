/*
 * Shows BtnAtv while something is inside the trigger. Click activates Trigger and Msg, then
 * destroys the button, Arquivo and this object, so the pickup happens once.
 */
using UnityEngine;

public class Trigger_Doc_Scene03 : MonoBehaviour
{
    public GameObject Trigger, BtnAtv, Arquivo, Msg;

    public void Click()
    {
        Trigger.SetActive(true);
        Msg.SetActive(true);
        Destroy(BtnAtv);
        Destroy(Arquivo);
        Destroy(gameObject);
    }

    void OnTriggerEnter()
    {
        BtnAtv.SetActive(true);
    }

    void OnTriggerExit()
    {
        BtnAtv.SetActive(false);
    }
}
