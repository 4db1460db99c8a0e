using UnityEngine;

public class GamerComputer : MonoBehaviour
{
    private Transform bola;

    void Start()
    {
        //Procura o GameObject bola onde é Tag
        bola = GameObject.FindGameObjectWithTag("Bola").GetComponent<Transform>();
    }


    void Update()
    {
        Computer();
    }

    // Metodo para movimentar o jogador 2, CPU.
    public void Computer()
    {
        //Delimita o espaço em que ele pode fica.
        transform.position = new Vector2(7, Mathf.Clamp(transform.position.y, -3.2f, 3.2f));
        //Trafega entre dois pontos
        transform.position = Vector2.MoveTowards(transform.position, bola.position, PlayerPrefs.GetFloat("difficulty") * Time.deltaTime);
    }

    //Metodo para colisão.
    private void OnCollisionEnter2D(Collision2D other)
    {
        //Se o Gameobject(raquete)for igual bola
        if (other.gameObject.CompareTag("Bola"))
        {
            //Procura na Scene a bola, e chama o metodo: AumentarVelocidadeBola = false, false, true onde é apenas o CPU
            FindObjectOfType<Bola>().AumentarVelocidadeBola(false, false, true);
        }
    }
}
