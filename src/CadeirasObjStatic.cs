/*
 * Spins a floating chair while Cadeiras.Ativar is false. Once it turns true, any Rigidbody is
 * freed to fall under physics and removed after three seconds, and this script removes itself.
 */
using UnityEngine;

// Aplica velocidade em Cadeiras Estaticas(que ficam no ar)
public class CadeirasObjStatic : MonoBehaviour
{
   
    void Update()
    {
        if (Cadeiras.Ativar == false)
        {
            transform.Rotate(0.6f, -0.5f, 0);
        }
        else
        {
            if(GetComponent<Rigidbody>() != null)
            {
                GetComponent<Rigidbody>().isKinematic = false;
                Destroy(GetComponent<Rigidbody>(), 3);
                Destroy(this);
            }
            else
            {
                Destroy(this);
            }
           
        }
    }
}
