/*
 * Launches the ball diagonally on the first Space press, plays a sound on every collision, and
 * exposes speed-up and reset calls that paddle and goal scripts invoke.
 */
using UnityEngine;

public class Bola : MonoBehaviour
{
    public bool jogoIniciou;
    public float velocidadeBola;
    public Rigidbody2D oRigidbody2D;
    public AudioSource somBola;
    
    
    void Start()
    {
        jogoIniciou = false;    
    }


    void Update()
    {
        LancarBola();
    }

    public void LancarBola()
    {
        if (Input.GetKeyDown(KeyCode.Space) && jogoIniciou == false)
        {
            // Velocity is scaled by fixedDeltaTime, so with a fixedDeltaTime of 0.02 a speed of
            // 220 gives (4.4, 4.4); jogoIniciou then blocks later launches.
            oRigidbody2D.velocity = new Vector2(velocidadeBola, velocidadeBola) * Time.fixedDeltaTime;
            jogoIniciou = true;
        }
    }

    private void OnCollisionEnter2D(Collision2D other)
    {
        // SOM
        somBola.Play();
    }

    //Metodo para aumentar a velocidade da bola.
    public void AumentarVelocidadeBola(bool jogador1, bool jogador2, bool cpu)
    {
        // The increment only changes the value used by the next launch or reset, while AddForce
        // nudges the current motion.
        velocidadeBola = velocidadeBola + 5;

        if (jogador1)
        {
            oRigidbody2D.AddForce(new Vector2(50, 0));    
        }

        if (jogador2 || cpu)
        {
            oRigidbody2D.AddForce(new Vector2(-50, 0));    
        }

    }

    //Metodo para resetar a velocidade da bola.
    public void ResetarVelocidadeBola(bool jogador1, bool jogador2, bool cpu)
    {
        // If both player flags are true, the second assignment wins and the ball heads toward
        // negative x.
        velocidadeBola = 220;

        if (jogador1)
        {
            oRigidbody2D.velocity = new Vector2(velocidadeBola, velocidadeBola) * Time.fixedDeltaTime;    
        }

        if (jogador2 || cpu)
        {
            oRigidbody2D.velocity = new Vector2(-velocidadeBola, velocidadeBola) * Time.fixedDeltaTime;    
        }

    }
}
