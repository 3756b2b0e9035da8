/*
 * Eases the object toward facing the player each frame. It aims at the player's height plus
 * altura, or at the fixed height altura when NoRotateY is set.
 */
using UnityEngine;

public class OlharPara : MonoBehaviour
{
    private Transform Player;
    public float altura;
    public float max;
    public float mix;
    public bool NoRotateY;
    private float Damping = 3f;
    
    void Start()
    {
        Player = GameObject.FindGameObjectWithTag("Player").GetComponent<Transform>();
    }

    // Update is called once per frame
    void Update()
    {
        Vector3 direcao;

        if(NoRotateY == true)
        {
            direcao = new Vector3(Player.transform.position.x, altura, Player.transform.position.z);
        }
        else
        {
            direcao = new Vector3(Player.transform.position.x, Player.transform.position.y + altura, Player.transform.position.z);
        }
        
        Quaternion rotacaoDirecao = Quaternion.LookRotation(direcao - transform.position);

        // The turn is applied only while the target quaternion's y is strictly between mix and
        // max; otherwise the current rotation is kept.
        if (rotacaoDirecao.y > mix && rotacaoDirecao.y < max)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, rotacaoDirecao, Time.deltaTime * Damping);
        }

    }
}
