/*
 * Places this RectTransform once at screen width / X and height / Y (X = Y = 2 centres it), then
 * removes itself.
 */
using UnityEngine;

public class RRMenuPosi : MonoBehaviour
{
    public float X, Y;
    void Update()
    {
        gameObject.GetComponent<RectTransform>().position = new Vector3(Screen.width / X, Screen.height / Y, 0f);

        Destroy(this);
    }
}
