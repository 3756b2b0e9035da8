/*
 * Eases this object's rotation each frame toward the player's x and z at the fixed height altura,
 * using Slerp with Damping 3.
 */
using UnityEngine;

public class Cabeca : MonoBehaviour
{
    private Transform Player;
    public float altura;
    private float Damping = 3f;
    
    void Start()
    {
        Player = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 direcao = new Vector3(Player.transform.position.x, altura, Player.transform.position.z);
        Quaternion rotacaoDirecao = Quaternion.LookRotation(direcao - transform.position);

        // Only targets whose quaternion y lies strictly between 0 and 1 and whose w is positive
        // are followed; any other target leaves the rotation unchanged.
        if (rotacaoDirecao.y > 0 && rotacaoDirecao.y < 1 && rotacaoDirecao.w > 0)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, rotacaoDirecao, Time.deltaTime * Damping);
        }

    }
}
