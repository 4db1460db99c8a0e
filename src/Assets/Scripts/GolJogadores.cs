using UnityEngine;

/// <summary>
/// Goal trigger. Its flag names the player who scores when the ball enters.
/// </summary>
public class GolJogadores : MonoBehaviour
{
    //Variaveis do tipo bool para os tres colliders
    public bool jogador1;
    public bool jogador2;
    public bool cpu;
    

    void Start()
    {
        
    }


    void Update()
    {
        
    }

    //Metodo para marcar o gol.
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Se o Gameobject for igual bola
        if (other.gameObject.CompareTag("Bola"))
        {
            //Procura na Scene o GameManager, e chama o metodo: AumentarPontuacaoJogadores, passando como parãmetro jogador1, jogador2, cpu
            FindObjectOfType<GameManager>().AumentarPontuacaoJogadores(jogador1, jogador2, cpu);

            //Se o jogador1 for TRUE, atualiza a posição da bola nas coordenadas
            if (jogador1)
            {
                // The ball restarts on player 1's side, and the reset below serves it toward +x.
                other.gameObject.transform.position = new Vector2(-4.5f, 0);
            }

            //Se o jogador2 ou cpu for TRUE, atualiza a posição da bola nas coordenadas
            if (jogador2 || cpu)
            {
                other.gameObject.transform.position = new Vector2(4.5f, 0);
            }


            //Procura na Scene a bola e metodo chama o: ResetarVelocidadeBola, passando como parâmetro e onde dependendo do jogador a bola e retornada.
            FindObjectOfType<Bola>().ResetarVelocidadeBola(jogador1, jogador2, cpu);
        }
    }
}
