/*
 * On trigger entry, activates Obj and destroys this trigger.
 */
using UnityEngine;

public class Trigger_Atv_Obj : MonoBehaviour
{
    public GameObject Obj;

    void OnTriggerEnter()
    {
        Obj.SetActive(true);
        Destroy(gameObject);
    }
}
