// One test a job of the game, played through the host's scenes and commands, then the rules they rest on.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Jobs
{
    /// <summary>
    /// xUnit makes a new Jobs for every test, but the engine's state is static. This resets the
    /// time scale and stored names and rebuilds the menu; the old objects go in that frame's
    /// EndFrame.
    /// </summary>
    public Jobs()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetString("jogador1", "");
        PlayerPrefs.SetString("jogador2", "");
        Host.Iniciar();
    }

    static void Jogar(params string[] comandos)
    {
        foreach (var comando in comandos) Host.Comando(comando);
    }

    /// <summary>
    /// The scene is built at the end of this frame, so its scripts start only in the next one.
    /// </summary>
    static void Abrir(string cena)
    {
        SceneManager.LoadScene(cena);
        Engine.Frame();
    }

    static string Cena => SceneManager.GetActiveScene().name;
    static GameObject Objeto(string nome) => Engine.objects.Find(o => o.name == nome);
    static string Texto(string nome) => Objeto(nome).GetComponent<Text>().text;
    /// <summary>
    /// In the menu and game scenes the only Rigidbody2D is the ball's.
    /// </summary>
    static string Velocidade() => Component.FindObjectOfType<Rigidbody2D>().velocity.ToString();

    [Fact]
    public void MenuLancaABolaAbreAsCenasESai()
    {
        Jogar("wait 1");
        Assert.Equal("(6.67, 6.67)", Velocidade());
        Jogar("click Menu.SinglePlayer");
        Assert.Equal("SelectLevel", Cena);
        // Iniciar again returns to the menu for the next click.
        Host.Iniciar();
        Jogar("click Menu.MultiPlayer");
        Assert.Equal("NameGamer", Cena);
        Host.Iniciar();
        Jogar("hold Escape 1");
        Assert.True(Application.quit);
    }

    [Fact]
    public void NivelGuardaADificuldadeEAbreOJogoContraACpu()
    {
        Jogar("click Menu.SinglePlayer", "click GameManager.SelecionarNivel 3");
        Assert.Equal(3, PlayerPrefs.GetFloat("difficulty"));
        Assert.Equal("Gamer1VsCPU", Cena);
    }

    [Fact]
    public void NomesPreenchidosSaoGuardadosEOCampoVazioMantemONomeSalvo()
    {
        PlayerPrefs.SetString("jogador2", "Bia");
        // The click's frame builds NameGamer at its end; the wait runs its Start.
        Jogar("click Menu.MultiPlayer", "wait 1");
        Assert.Equal(("Jogador 1", "Bia"), (Texto("Nome1"), Texto("Nome2")));
        // type sets Campo1 without a frame, and Campo2 stays empty. The last wait lets the game
        // scene, built at the end of Continuar's frame, start.
        Jogar("type Campo1 Ana", "click NameGamer.NameJogadores", "click NameGamer.Continuar", "wait 1");
        Assert.Equal("Gamer1VsGamer2", Cena);
        Assert.Equal(("Ana", "Bia"), (Texto("Nome1"), Texto("Nome2")));
    }

    [Fact]
    public void EspacoLancaABolaUmaVezSo()
    {
        Abrir("Gamer1VsGamer2");
        Jogar("hold Space 1");
        // 3.67 is the host's velocidadeBola 220 times the 1/60 step.
        Assert.Equal("(3.67, 3.67)", Velocidade());
        // Moving 3.67/60 a frame, the ball's centre passes 3.85 near frame 63 and it bounces off
        // the top wall; the second Space leaves that velocity as it is.
        Jogar("wait 70", "hold Space 1");
        Assert.Equal("(3.67, -3.67)", Velocidade());

        Abrir("Gamer1VsGamer2");
        Jogar("hold Escape 1", "hold Space 1", "wait 1", "hold Escape 1");
        Assert.Equal("(3.67, 3.67)", Velocidade()); // served while paused
    }

    [Fact]
    public void RaquetesAndamInclinamEParamNoLimite()
    {
        Abrir("Gamer1VsGamer2");
        // 30 frames of 5/60 move each paddle 2.5: W lifts Jogador1 and DownArrow lowers Jogador2.
        Jogar("hold W+DownArrow 30");
        Assert.Equal("(-7.00, 2.50)", Objeto("Jogador1").transform.position.ToString());
        Assert.Equal("(7.00, -2.50)", Objeto("Jogador2").transform.position.ToString());
        Jogar("hold W 100");
        // The range lets the paddle stop at 3.2 or up to one frame's move, 5/60, past it.
        Assert.InRange(Objeto("Jogador1").transform.position.y, 3.2f, 3.2f + 5 / 60f);

        // The wait frame releases the keys, so the second hold is a new press for GetKeyDown.
        Jogar("hold D+LeftArrow 1", "wait 1", "hold D+LeftArrow 1");
        Assert.Equal(0.2588f, Objeto("Jogador1").transform.rotation.z, 4); // sin 15°: tilted 30°
        Assert.Equal(0.2588f, Objeto("Jogador2").transform.rotation.z, 4);
        Jogar("wait 1");
        Assert.Equal(0, Objeto("Jogador1").transform.rotation.z);
    }

    [Fact]
    public void CpuSegueABolaNaVelocidadeDaDificuldade()
    {
        PlayerPrefs.SetFloat("difficulty", 3);
        Abrir("Gamer1VsCPU");
        Jogar("hold Space 1", "wait 59");
        var cpu = Objeto("CPU").transform.position;
        Assert.InRange(cpu.x, 7 - 3 / 60f, 7);
        Assert.InRange(cpu.y, 0.5f, 1.5f);
    }

    [Fact]
    public void BolaBateNaParedeENaRaqueteQueAAcelera()
    {
        Abrir("Gamer1VsGamer2");
        // UpArrow 12 raises Jogador2 by 12×5/60 = 1.0. After the top wall, the ball reaches x 6.7
        // near frame 110 at y about 0.98, inside that paddle. The -4.50 shows x reversed and
        // faster.
        Jogar("hold Space 1", "hold UpArrow 12", "wait 100");
        Assert.Equal("(-4.50, -3.67)", Velocidade());
    }

    [Fact]
    public void GolMarcaPontoEPoeABolaDeVolta()
    {
        Abrir("Gamer1VsGamer2");
        // DownArrow 30 puts Jogador2 at y -2.5, off the ball's path. After 145 frames in all, the
        // ball's x is about 8.86, where its box first enters the right goal at 9.0.
        Jogar("hold Space 1", "hold DownArrow 30", "wait 114");
        Assert.Equal("1 X 0", Texto("Placar"));
        Assert.Equal("(-4.50, 0.00)", Objeto("Bola").transform.position.ToString());
        Assert.Equal("(3.67, 3.67)", Velocidade());
    }

    [Fact]
    public void EmpateNaPenultimaAlongaAPartidaEOVencedorParaOJogo()
    {
        PlayerPrefs.SetString("jogador1", "Ana");
        Abrir("Gamer1VsGamer2");
        var jogo = Component.FindObjectOfType<GameManager>();
        // With the host's pontuacaoMaxima 3, these five calls pass 2 X 2 and reach 3 X 2.
        foreach (var jogador1 in new[] { true, false, true, false, true })
            jogo.AumentarPontuacaoJogadores(jogador1, !jogador1, false);
        Assert.Equal(("3 X 2", 1f), (Texto("Placar"), Time.timeScale));
        jogo.AumentarPontuacaoJogadores(true, false, false);
        Assert.Equal(("Vencedor: Ana - 4 X 2", 0f), (Texto("Placar"), Time.timeScale));
    }

    [Fact]
    public void RRecomecaAPartidaComOTempoCorrendo()
    {
        Abrir("Gamer1VsGamer2");
        Jogar("hold Space 1", "hold Escape 1", "hold R 1");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("(0.00, 0.00)", Objeto("Bola").transform.position.ToString());
        Assert.Equal("(0.00, 0.00)", Velocidade());
    }

    [Fact]
    public void EscPausaEVoltaEOBotaoSaiParaOMenu()
    {
        Abrir("Gamer1VsGamer2");
        // The pause menu's canvas is the only Canvas in this scene.
        var pausa = Component.FindObjectOfType<Canvas>();
        Jogar("hold Escape 1");
        Assert.Equal((0f, true), (Time.timeScale, pausa.enabled));
        // The wait frame releases Escape; two holds in a row would not make a second GetKeyDown.
        Jogar("wait 1", "hold Escape 1");
        Assert.Equal((1f, false), (Time.timeScale, pausa.enabled));
        Jogar("hold Escape 1", "click PauseManager.MenuPause false");
        Assert.Equal((1f, false), (Time.timeScale, pausa.enabled));
        Jogar("hold Escape 1", "click PauseManager.GameExit");
        Assert.Equal(("MenuGame", 1f), (Cena, Time.timeScale));
    }
}
