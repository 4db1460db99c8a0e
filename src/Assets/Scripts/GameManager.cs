using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    // Placar
    public int pontuacaoJogador1;
    public int pontuacaoJogador2;
    public int pontuacaoMaxima;
    public Text textoPontuacao; //Pontuação jogadores
    public AudioSource marcandoGol; // Som

    void Start()
    {

    }


    void Update()
    {
        // Time.timeScale is global and survives a scene load, so it is set back to 1 here after a
        // win froze it.
        if (Input.GetKeyDown(KeyCode.R))
        {
            //Recarrega a scene (reset)
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
            //Atualiza o tempo da Scene
            Time.timeScale = 1;
            //Procura na Scene o script Bola
            FindObjectOfType<Bola>().velocidadeBola = 220;
        }
    }

    //Metodo para aumentar a pontuação do jogadores.
    public void AumentarPontuacaoJogadores(bool jogador1, bool jogador2, bool cpu)
    {
        if (jogador1)
        {
            pontuacaoJogador1 = pontuacaoJogador1 + 1;
            marcandoGol.Play(); //Som
            AtualizarTextoPlacar(); //Manda chamar o textoPlacar para atualizar a cada gol marcado.
        
        }

        if (jogador2 || cpu)
        {
            pontuacaoJogador2 = pontuacaoJogador2 + 1;
            marcandoGol.Play(); // Som
            AtualizarTextoPlacar(); //Manda chamar o textoPlacar para atualizar a cada gol marcado.
        }

        // Deuce rule. When both players are one point short, the target rises by one, so a win
        // always needs a two-point lead. Example: target 5 at 4 X 4 becomes target 6.
        if (pontuacaoJogador1 == (pontuacaoMaxima - 1) && pontuacaoJogador2 == (pontuacaoMaxima - 1))
        {
            pontuacaoMaxima = pontuacaoMaxima + 1;
        }

        if (pontuacaoJogador1 == pontuacaoMaxima)
        {
            // PlayerPrefs returns an empty string for a missing key, so an unnamed winner shows a
            // blank name.
            TextoVencedor(PlayerPrefs.GetString("jogador1"));
        }

        if (pontuacaoJogador2 == pontuacaoMaxima)
        {
            TextoVencedor(PlayerPrefs.GetString("jogador2"));
        }
    }

    //Metodo para atualizar o texto de pontuacao.
    public void AtualizarTextoPlacar()
    {
        textoPontuacao.text = pontuacaoJogador1 + " X " + pontuacaoJogador2;   
    }

    //Metodo para vencedor
    public void TextoVencedor(string jogador)
    {
        textoPontuacao.text = "Vencedor: " + jogador + " - " + pontuacaoJogador1 + " X " + pontuacaoJogador2;

        
        if (Time.timeScale == 1)
        {
            // A timeScale of 0 stops physics and all Time.deltaTime movement until R or the pause
            // menu sets it back.
            Time.timeScale = 0;
        }
    }

	//Metodo para selecionar o nivel de dificuldade.
	public void SelecionarNivel(float difficulty)
    { 
        // This must be stored before loading the scene, because GamerComputer reads it every frame
        // as its speed.
        PlayerPrefs.SetFloat("difficulty", difficulty);
        SceneManager.LoadScene("Gamer1VsCPU");
    }
}
