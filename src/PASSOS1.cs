/*
 * Plays footsteps for a CharacterController: while it is grounded and moving, the clip Som fires
 * through PlayOneShot. A cooldown of Andar or Correr seconds, chosen each frame from the static
 * CAMERAMOV.correndo flag, sets the step rate.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
[RequireComponent(typeof(CharacterController))]
public class PASSOS1 : MonoBehaviour
{
  public float TempoSom = 0.6f;
  public AudioClip Som;
  CharacterController controller;
  bool Esperando;
  float TempoDeEspera;
  public float Andar = 0.6f;
  public float Correr;
  /// <summary>
  /// Multiplier on the cooldown; at 1 the wait equals TempoSom, so Andar 0.6 gives one step every
  /// 0.6 s.
  /// </summary>
  float tempoCorridaENormal = 1f;

  void Awake()
  {
    controller = GetComponent<CharacterController>();
    GetComponent<AudioSource>().clip = Som;
    TempoSom = Andar;
  }

  void Update()
  {
    if (CAMERAMOV.correndo == true)
    {
      TempoSom = Correr;
    }
    else
    {
      TempoSom = Andar;
    }

    // Silences the source whenever the character is airborne or standing still.
    if (!controller.isGrounded || controller.velocity.magnitude == 0f)
      GetComponent<AudioSource>().Stop();

    if (controller.isGrounded)
    {
      if (controller.velocity.magnitude > 0f && !GetComponent<AudioSource>().isPlaying)
        TocarSons();
    }

    if (Esperando)
      TempoDeEspera -= Time.deltaTime;

    if (TempoDeEspera <= 0f)
      Esperando = false;
  }

  void TocarSons()
  {
    // The clip check stops any clip other than Som from playing; Esperando blocks a new step until
    // Update has counted TempoDeEspera down to zero.
    if (!Esperando && GetComponent<AudioSource>().clip == Som)
    {
      TempoDeEspera = TempoSom * tempoCorridaENormal;
   
      Esperando = true;
      GetComponent<AudioSource>().PlayOneShot(GetComponent<AudioSource>().clip);
    }
  }
}
