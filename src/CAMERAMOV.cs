using UnityEngine;

/// <summary>
/// The player's camera controller; PASSOS1 reads whether the player is running.
/// </summary>
public class CAMERAMOV : MonoBehaviour
{
    public static bool correndo;
}
