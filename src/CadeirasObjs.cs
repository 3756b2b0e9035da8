using UnityEngine;

//Aplica velocidade nas Cadeiras Dinamicas(Que caem no chão)
public class CadeirasObjs : MonoBehaviour
{

    void Update()
    {
        
        if (Cadeiras.Ativar == true)
        {
            // Physics takes over so the chair falls. Its Rigidbody is removed 4 seconds later,
            // leaving it where it landed.
            GetComponent<Rigidbody>().isKinematic = false;
            Destroy(GetComponent<Rigidbody>(), 4);
            Destroy(this);
           
        }
    }

   
}
