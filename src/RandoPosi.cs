/*
 * Rolls a random index into posi every frame for the first 1.5 s, then moves the object to that
 * position and the matching Rotacao rotation and removes this component. Rotacao needs at least as
 * many entries as posi.
 */
using UnityEngine;

public class RandoPosi : MonoBehaviour
{
    public Vector3[] posi;
    public Quaternion[] Rotacao;

    int value;
    float tempo;

    private void Update()
    {
        if (tempo < 1.5f)
        {
            value = Random.Range(0, posi.Length);
            tempo += Time.deltaTime;
        } else
        {
            gameObject.GetComponent<Transform>().position = new Vector3(posi[value].x, posi[value].y, posi[value].z);
            gameObject.GetComponent<Transform>().rotation = new Quaternion(Rotacao[value].x, Rotacao[value].y, Rotacao[value].z, Rotacao[value].w);
            Destroy(this);
        }
    }
}
