using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// One component serves either paddle, chosen by the flags. With both set, both key sets move the
/// same paddle.
/// </summary>
public class Jogadores : MonoBehaviour
{
    // Controle dos Jogadores
    public float velocidadeJogador;
    public bool jogador1;
    public bool jogador2;
    /// <summary>
    /// yMinimo and yMaximo bound the paddle's height, applied before each step.
    /// </summary>
    public float yMinimo;
    public float yMaximo;
    public float zMin;
    public float zMax;
    public Text Jogador1;
    public Text Jogador2;

    void Start()
    {

    }


    void Update()
    {
        MovimentoJogadores();
    }

    public void MovimentoJogadores()
    {
        // Movimento do Jogador 1
        if (jogador1)
        {
            // Se for (WS).
            if (Input.GetKey(KeyCode.W))
            {
                //Atualiza o metodo onde váriavel passada como parãmetro é float e atualiza a posição do gameObject nas coordenadas (-7, y)
                MovimentarJogadorCima(-7f);
            }

            //Se for (WS).
            if (Input.GetKey(KeyCode.S))
            {
                //Atualiza o metodo onde váriavel passada como parãmetro é float e atualiza a posição do gameObject nas coordenadas (-7, y)
                MovimentarJogadorBaixo(-7f);
            }

            //Se for (AD)
            if (Input.GetKeyDown(KeyCode.D))
            {
                //Chama o metodo que atualiza a raquete em sentido HORARIO em relação ao eixo z
                GirarJogadoresFrente();
            }


            //Se for (AD).
            if (Input.GetKeyDown(KeyCode.A))
            {
                //Chama o metodo que atualiza a raquete em sentido ANTIHORARIO em relação ao eixo z
                GirarJogadoresTras();
            }


            //Se for (AD).
            if (Input.GetKeyUp(KeyCode.A) || (Input.GetKeyUp(KeyCode.D)))
            {
                //Chama o metodo para atualiza a raquete para posição inicial.
                PosicaoInicial();
            }
        }



        // Movimento do Jogador 2
        if (jogador2)
        {
            // Se for (Setas).
            if (Input.GetKey(KeyCode.UpArrow))
            {
                //Atualiza o metodo onde váriavel passada como parãmetro é float e atualiza a posição do gameObject nas coordenadas (7, y)
                MovimentarJogadorCima(7f);
            }

            // Se for (Seta).
            if (Input.GetKey(KeyCode.DownArrow))
            {
                //Atualiza o metodo onde váriavel passada como parãmetro é float e atualiza a posição do gameObject nas coordenadas (7, y)
                MovimentarJogadorBaixo(7f);
            }

            //Se for (Setas).
            if (Input.GetKeyDown(KeyCode.RightArrow))
            {
                //Chama o metodo que atualiza a raquete em sentido ANTIHORARIO em relação ao eixo z
                GirarJogadoresTras();
            }


            // Se for (Setas).
            if (Input.GetKeyDown(KeyCode.LeftArrow))
            {

                //Chama o metodo que atualiza a raquete em sentido HORARIO em relação ao eixo z
                GirarJogadoresFrente();
            }

            // Se for (Setas).
            if ((Input.GetKeyUp(KeyCode.RightArrow)) || (Input.GetKeyUp(KeyCode.LeftArrow)))
            {
                //Chama o metodo para atualiza a raquete para posição inicial.
                PosicaoInicial();
            }
        }
    }

    //Metodo para movimentar o jogador cima
    public void MovimentarJogadorCima(float x)
    {
        // Atualiza a posição do eixo X e Y do gameObject
        transform.position = new Vector2(x, Mathf.Clamp(transform.position.y, yMinimo, yMaximo));
        //Movimista o  para (cima), Time.deltaTime( Resolve o problema de movimentar o gameObject mais em um computador que em outro, por causa do fps)
        transform.Translate(Vector2.up * velocidadeJogador * Time.deltaTime);
    }

    //Metodo para movimentar o jogador baixo
    public void MovimentarJogadorBaixo(float x)
    {
        // Atualiza a posição do eixo X e Y do gameObject
        transform.position = new Vector2(x, Mathf.Clamp(transform.position.y, yMinimo, yMaximo));
        //Movimista o  para (baixo), Time.deltaTime( Resolve o problema de movimentar o gameObject mais em um computador que em outro, por causa do fps)
        transform.Translate(Vector2.down * velocidadeJogador * Time.deltaTime);
    }

    //Metodo para atualizar a posição da raquete em sentido HORARIO em relação ao eixo z
    public void GirarJogadoresFrente()
    {
        //Atualiza a posição do gameObject em relação ao eixo z, delimitando o espaço em relação ao eixo z entre zMin e zMax.
        transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y,
        Mathf.Clamp(transform.rotation.z, zMin, zMax), transform.rotation.w);

        //Rotação do gameobject em relação eixo z em relação a posição.
        transform.rotation *= Quaternion.Euler(0f, 0f, zMax);
    }

    /// <summary>
    /// Mirror of GirarJogadoresFrente, rotating by zMin degrees.
    /// </summary>
    public void GirarJogadoresTras()
    {
        //Atualiza a posição do gameObject em relação ao eixo z, delimitando o espaço em relação ao eixo z entre zMin e zMax.
        transform.rotation = new Quaternion(transform.rotation.x, transform.rotation.y,
        Mathf.Clamp(transform.rotation.z, zMin, zMax), transform.rotation.w);

        //Rotação do gameobject em relação eixo z em relação a posição.
        transform.rotation *= Quaternion.Euler(0f, 0f, zMin);
    }

    //Metodo para atualizar a posição da raquete para posição inicial.
    public void PosicaoInicial()
    {
        transform.rotation = new Quaternion (0,0,0,0);
    }

    //Metodo para colisão, onde acontece a colisão entra os gameObjects(tipo Bacon).
    private void OnCollisionEnter2D(Collision2D other)
    {
        //Se o Gameobject(raquete)for igual bola
        if (other.gameObject.CompareTag("Bola"))
        {
            //Procura na Scene a bola e chama o metodo: AumentarVelocidadeBola, passando como parãmetro jogador1, jogador2, false
            FindObjectOfType<Bola>().AumentarVelocidadeBola(jogador1, jogador2, false);
        }
    }

}
