// The host program: plays the engine's part. It builds the five scenes from the game's scripts,
// runs the frames and takes typed commands, one a line, printing the scene after each.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Host
{
    public static void Main()
    {
        Iniciar();
        Imprimir();
        // Stops once Application.quit is set or input ends; the scene is printed after every
        // command, failed ones too.
        for (string linha; !Application.quit && (linha = Console.ReadLine()) != null;)
        {
            Comando(linha);
            Imprimir();
        }
    }

    /// <summary>
    /// LoadScene only records the name, so the Frame below clears the old objects and builds
    /// MenuGame in its EndFrame, and the menu's Start waits for the next frame. Indexer assignment
    /// lets a repeated call replace the builders instead of failing.
    /// </summary>
    public static void Iniciar()
    {
        SceneManager.builders["MenuGame"] = MenuGame;
        SceneManager.builders["SelectLevel"] = () => Objeto("GameManager").AddComponent<GameManager>();
        SceneManager.builders["NameGamer"] = () => Nomes(Objeto("Jogadores").AddComponent<Jogadores>());
        SceneManager.builders["Gamer1VsGamer2"] = () => Jogo(false);
        SceneManager.builders["Gamer1VsCPU"] = () => Jogo(true);
        SceneManager.LoadScene("MenuGame");
        Engine.Frame();
    }

    // hold KEY[+KEY] N | wait N | click Script.Method [arg] | type Field text
    public static void Comando(string linha)
    {
        // At most three parts, so text past the second space stays whole: "type Campo1 Ana Maria"
        // gives Campo1 and "Ana Maria".
        var p = linha.Split(' ', 3);
        try
        {
            switch (p[0])
            {
                case "hold" or "wait":
                    // "hold W+DownArrow 30" holds W and DownArrow for 30 frames, because the last
                    // part is the count; wait holds nothing. The same keys reach every frame, so
                    // GetKeyDown can be true only in the first of them.
                    KeyCode[] teclas = p[0] == "hold" ? p[1].Split('+').Select(Enum.Parse<KeyCode>).ToArray() : [];
                    for (int i = int.Parse(p[^1]); i > 0; i--) Engine.Frame(teclas);
                    break;
                case "click":
                    var nome = p[1].Split('.');
                    // Picks the first script in creation order with that class name; GetMethod
                    // without flags finds public methods only. An argument is converted to the
                    // first parameter's type, so "click PauseManager.MenuPause false" passes
                    // false. The frame after the call lets a scene load requested by the method
                    // happen.
                    var script = Engine.All<MonoBehaviour>().First(s => s.GetType().Name == nome[0]);
                    var metodo = script.GetType().GetMethod(nome[1]);
                    metodo.Invoke(script, p.Length > 2 ? [Convert.ChangeType(p[2], metodo.GetParameters()[0].ParameterType)] : null);
                    Engine.Frame();
                    break;
                case "type":
                    Engine.objects.Find(o => o.name == p[1]).GetComponent<InputField>().text = p.Length > 2 ? p[2] : "";
                    break;
                default:
                    Console.Error.WriteLine("commands: hold KEY[+KEY] N, wait N, click Script.Method [arg], type Field text");
                    break;
            }
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(e.Message);
        }
    }

    /// <summary>
    /// Tilt is the z angle 2·atan2(z, w) in degrees, exact for turns about z only: z 0.2588 with w
    /// 0.9659 prints 30.
    /// </summary>
    static void Imprimir()
    {
        Console.WriteLine($"{SceneManager.GetActiveScene().name} timeScale {Time.timeScale}");
        foreach (var o in Engine.objects)
            Console.WriteLine($"  {o.name} {o.transform.position}" + string.Concat(o.components.Select(c => c switch
            {
                Text t => $" \"{t.text}\"",
                InputField f => $" [{f.text}]",
                Rigidbody2D r => $" velocity {r.velocity}",
                Jogadores or GamerComputer => $" tilt {2 * Math.Atan2(c.transform.rotation.z, c.transform.rotation.w) * 180 / Math.PI:0}",
                Canvas v => v.enabled ? " shown" : " hidden",
                _ => ""
            })));
    }

    static GameObject Objeto(string nome, float x = 0, float y = 0, float largura = 0, float altura = 0)
    {
        var o = new GameObject(nome);
        o.transform.position = new Vector2(x, y);
        if (largura > 0) o.AddComponent<BoxCollider2D>().size = new Vector2(largura, altura);
        return o;
    }

    static void MenuGame()
    {
        // The menu ball has no collider, so each Step moves it and returns before any contact
        // check.
        Objeto("Menu").AddComponent<Menu>().oRigidbody2D = Objeto("Bola").AddComponent<Rigidbody2D>();
    }

    static void Jogo(bool cpu)
    {
        // With a 0.3 ball and walls 1 high at y ±4.5, whose inner faces are at ±4, the ball meets
        // a wall once its centre passes ±3.85.
        var bola = Objeto("Bola", 0, 0, .3f, .3f);
        bola.tag = "Bola";
        var b = bola.AddComponent<Bola>();
        b.velocidadeBola = 220;
        b.oRigidbody2D = bola.AddComponent<Rigidbody2D>();
        b.somBola = bola.AddComponent<AudioSource>();

        // Paddles at x ±7 and 0.3 wide are met once the ball's centre passes ±6.7; the CPU has the
        // same box but no Jogadores.
        var jogador1 = Raquete("Jogador1", -7);
        jogador1.jogador1 = true;
        if (cpu)
            Objeto("CPU", 7, 0, .3f, 1.5f).AddComponent<GamerComputer>();
        else
        {
            Raquete("Jogador2", 7).jogador2 = true;
            Nomes(jogador1);
        }

        Objeto("ParedeCima", 0, 4.5f, 20, 1);
        Objeto("ParedeBaixo", 0, -4.5f, 20, 1);
        Gol("GolDireita", 9.5f).jogador1 = true;
        var gol = Gol("GolEsquerda", -9.5f);
        gol.jogador2 = !cpu;
        gol.cpu = cpu;

        var placar = Objeto("Placar", 0, 4);
        var gm = placar.AddComponent<GameManager>();
        gm.pontuacaoMaxima = 3;
        gm.textoPontuacao = placar.AddComponent<Text>();
        gm.textoPontuacao.text = "0 X 0";
        gm.marcandoGol = placar.AddComponent<AudioSource>();

        var pausa = Objeto("Pausa").AddComponent<PauseManager>();
        pausa.menuPause = pausa.gameObject.AddComponent<Canvas>();
        pausa.menuPause.enabled = false;
    }

    static Jogadores Raquete(string nome, float x)
    {
        // At speed 5 and the 1/60 step a paddle moves 5/60 a frame; the y limits are ±3.2 and the
        // z limits ±30.
        var j = Objeto(nome, x, 0, .3f, 1.5f).AddComponent<Jogadores>();
        j.velocidadeJogador = 5;
        j.yMinimo = -3.2f;
        j.yMaximo = 3.2f;
        j.zMin = -30;
        j.zMax = 30;
        return j;
    }

    static GolJogadores Gol(string nome, float x)
    {
        var gol = Objeto(nome, x, 0, 1, 10);
        // A trigger makes Step send OnTriggerEnter2D to both objects instead of bouncing the ball.
        gol.GetComponent<BoxCollider2D>().isTrigger = true;
        return gol.AddComponent<GolJogadores>();
    }

    // NameGamer with its two fields, and the two labels of the Jogadores that it fills.
    static void Nomes(Jogadores jogadores)
    {
        var nomes = Objeto("NameGamer").AddComponent<NameGamer>();
        nomes.nameJogador1 = Objeto("Campo1").AddComponent<InputField>();
        nomes.nameJogador2 = Objeto("Campo2").AddComponent<InputField>();
        jogadores.Jogador1 = Objeto("Nome1").AddComponent<Text>();
        jogadores.Jogador2 = Objeto("Nome2").AddComponent<Text>();
    }
}
