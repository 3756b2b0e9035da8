using UnityEngine;

public class SoundStartDestroy : MonoBehaviour
{
    void Update()
    {
        // destroy o AudioSource e este componente quando acabar o som
        if (GetComponent<AudioSource>().isPlaying == false)
        {
            Destroy(GetComponent<AudioSource>());
            Destroy(this);
        }
    }
}
