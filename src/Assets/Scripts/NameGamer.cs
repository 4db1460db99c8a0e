using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NameGamer : MonoBehaviour
{
    public InputField nameJogador1; // Input do textBox do nome do jogador.
    public InputField nameJogador2; // Input do textBox do nome do jogador.

    void Start()
    {
        // The fields start empty, so NameJogadores saves only names typed in this scene.
        nameJogador1.text = string.Empty;
        nameJogador2.text = string.Empty;

        // PlayerPrefs returns an empty string for a missing key, which selects the default labels.
        // This needs a Jogadores in this scene.
        if (PlayerPrefs.GetString("jogador1") != string.Empty)
        {
            FindObjectOfType<Jogadores>().Jogador1.text = PlayerPrefs.GetString("jogador1");
        }
        else
        {
            FindObjectOfType<Jogadores>().Jogador1.text = "Jogador 1";
        }

        if (PlayerPrefs.GetString("jogador2") != string.Empty)
        {
            FindObjectOfType<Jogadores>().Jogador2.text = PlayerPrefs.GetString("jogador2");
        }
        else
        {
            FindObjectOfType<Jogadores>().Jogador2.text = "Jogador 2";
        }


    }

    void Update()
    {

    }


    // Metodo para atualizar o nome dos jogadores caso as textbox forem preenchidas.
    public void NameJogadores()
    {
        // An empty field keeps the previously stored name. A saved name cannot be cleared from
        // here.
        if (nameJogador1.text != string.Empty)
        {
            PlayerPrefs.SetString("jogador1", nameJogador1.text);
        }

        if (nameJogador2.text != string.Empty)
        {
            PlayerPrefs.SetString("jogador2", nameJogador2.text);
        }
    }

	//Metodo para continuar para proxima cena.
	public void Continuar()
	{
		SceneManager.LoadScene("Gamer1VsGamer2");
	}
}
