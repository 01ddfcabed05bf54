/*
 * Each test loads one of the example's scenes through Cenas, steps Engine.Frame with chosen keys
 * held, and checks positions, sprites, texts, flags or the active scene. Every Load empties the
 * previous scene, so a test can reload part-way through, as the chest and witch tests do. Frame
 * counts are worked from the fixed 0.02 s step: the player's speed of 3 moves it 0.06 a frame.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The engine stand-in holds one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of shared/JOBS.md, each in the example's own scenes, driven frame by frame.
public class JobsTests
{
    /// <summary>
    /// Registering again only overwrites the same five names, and Load drops the last scene's
    /// objects, coroutines and contacts, so each test starts from a freshly built scene.
    /// </summary>
    static void Cena(string nome)
    {
        Cenas.Registrar();
        Engine.Load(nome);
    }

    /// <summary>
    /// The same keys are held in every one of the n frames, so GetKeyDown is true only in the first
    /// frame of a run.
    /// </summary>
    static void Quadros(int n, params KeyCode[] teclas)
    {
        for (int i = 0; i < n; i++) Engine.Frame(teclas);
    }

    /// <summary>
    /// Gives null both for an object that is gone and for one that is inactive, so Assert.Null
    /// checks either; the helpers below throw on null instead.
    /// </summary>
    static GameObject Obj(string nome) => GameObject.Find(nome);
    static Vector3 Pos(string nome) => Obj(nome).transform.position;
    static string Sprite(string nome) => Obj(nome).GetComponent<SpriteRenderer>().sprite.name;
    static string Texto(string nome) => Obj(nome).GetComponent<Text>().text;
    static string Ativa => SceneManager.GetActiveScene().name;

    [Fact]
    public void TituloComEspacoCarregaFase1()
    {
        Cena("CenaInicial");
        Quadros(1);
        Assert.Equal("CenaInicial", Ativa);
        // The load requested by Space happens at the end of this same frame.
        Quadros(1, KeyCode.Space);
        Assert.Equal("Fase1", Ativa);
    }

    [Fact]
    public void CliqueNoIconeDesligaELigaAMusica()
    {
        Cena("CenaInicial");
        var musica = Obj("Musica");
        foreach (var (mudo, icone) in new[] { (true, "musicOff"), (false, "musicOn") })
        {
            // Each click toggles once: the first mutes and shows musicOff, the second undoes it.
            Engine.Click(musica);
            Quadros(1);
            Assert.Equal(mudo, musica.GetComponent<AudioSource>().mute);
            Assert.Equal(icone, musica.GetComponent<GUITexture>().texture.name);
        }
    }

    [Fact]
    public void PlayerAndaUmEixoPorVezEEspelha()
    {
        Cena("Fase1");
        var player = Obj("Player").transform;
        var anim = player.GetComponent<Animator>();
        Quadros(10, KeyCode.RightArrow);
        // 10 frames × 3 × 0.02 = 0.6, and the negative half scale mirrors the sprite while moving
        // right.
        Assert.Equal(0.6f, player.position.x, 3);
        Assert.Equal(-0.5f, player.localScale.x);
        Assert.True(anim.GetBool("moveLados"));
        Quadros(10, KeyCode.RightArrow, KeyCode.UpArrow);
        // With Right and Up held together only the horizontal move applies: x goes on to 1.2 and y
        // stays 0.
        Assert.Equal(1.2f, player.position.x, 3);
        Assert.Equal(0f, player.position.y);
        Quadros(5, KeyCode.W);
        // W moves up like UpArrow: 5 × 0.06 = 0.3.
        Assert.Equal(0.3f, player.position.y, 3);
        Assert.True(anim.GetBool("moveUp"));
        // A frame with no key clears all three animation flags.
        Quadros(1);
        Assert.False(anim.GetBool("moveUp") || anim.GetBool("moveLados") || anim.GetBool("moveDown"));
    }

    [Fact]
    public void CameraSegueOPlayer()
    {
        Cena("Fase1");
        Quadros(20, KeyCode.LeftArrow);
        Quadros(10, KeyCode.DownArrow);
        Vector3 p = Pos("Player"), c = Pos("Camera");
        // After 20 frames left and 10 down the camera matches the player's x and y and keeps its z
        // of -10.
        Assert.Equal((p.x, p.y, -10f), (c.x, c.y, c.z));
    }

    [Fact]
    public void BauAbreSoComAChaveEComOColarDaAVitoria()
    {
        Cena("Fase2");
        // 40 × 0.06 = 2.4 puts the player 0.6 from the chest, under the 0.5 + 0.5 radii, but
        // without the key the chest stays shut.
        Quadros(40, KeyCode.RightArrow);
        Assert.NotNull(Obj("Bau"));
        Assert.Null(Obj("BauAberto"));
        // 80 frames left reach x = -2.4, 0.6 from the key at -3 and under the 0.5 + 0.3 radii, so
        // the key is taken.
        Quadros(80, KeyCode.LeftArrow);
        Assert.Null(Obj("Chave"));
        Quadros(80, KeyCode.RightArrow);
        Assert.Null(Obj("Bau"));
        Assert.NotNull(Obj("BauAberto"));
        Assert.NotNull(Obj("ParticulaBau"));
        Assert.Equal("Fase2", Ativa);
        // The necklace, then back to the open chest.
        Quadros(40, KeyCode.LeftArrow);
        Quadros(40, KeyCode.UpArrow);
        Assert.Null(Obj("Colar"));
        Quadros(40, KeyCode.DownArrow);
        Quadros(40, KeyCode.RightArrow);
        Assert.Equal("Win", Ativa);

        // Necklace and key first: the closed chest gives the win at once.
        Cena("Fase2");
        Quadros(40, KeyCode.UpArrow);
        Quadros(40, KeyCode.DownArrow);
        Quadros(40, KeyCode.LeftArrow);
        // From x = -2.4 after the key, 80 frames right end at 2.4, touching the chest.
        Quadros(80, KeyCode.RightArrow);
        Assert.Equal("Win", Ativa);
    }

    [Fact]
    public void TocarNoCachorroDaGameOver()
    {
        Cena("Fase1");
        // 200 frames right move the player 12 units, onto the dog's starting x.
        Quadros(200, KeyCode.RightArrow);
        Assert.Equal("GameOver", Ativa);
    }

    [Fact]
    public void CachorroPersegueSoAMenosDe5()
    {
        Cena("Fase1");
        var player = Obj("Player").transform;
        player.position = new Vector3(7f, 0f, 0f);
        // A gap of exactly 5 is not under 5, so the dog stays at 12.
        Quadros(5);
        Assert.Equal(12f, Pos("Cachorro").x);
        player.position = new Vector3(7.5f, 0f, 0f);
        Quadros(5);
        // At a gap of 4.5 it chases: 5 frames × 2 × 0.02 = 0.2 to the left, mirrored by its
        // negative scale.
        Assert.Equal(11.8f, Pos("Cachorro").x, 3);
        Assert.Equal(-0.5f, Obj("Cachorro").transform.localScale.x);
    }

    [Fact]
    public void BruxaAndaParaBaixoEViraADirecao()
    {
        Cena("Fase2");
        var bruxa = Obj("BruxaAndando").GetComponent<Bruxa>();
        Quadros(50);
        // 50 frames × 1 × 0.02 = 1 unit down from y = 8.
        Assert.Equal(7f, Pos("BruxaAndando").y, 3);
        Assert.True(bruxa.direcao);
        // Turned after 2 s: back up where it was.
        Quadros(100);
        Assert.False(bruxa.direcao);
        Assert.Equal(7f, Pos("BruxaAndando").y, 1);
    }

    [Fact]
    public void AtaqueSoltaTresChamasPorQuadroQueVoam()
    {
        Cena("Fase1");
        var ataque = Obj("Bruxa").GetComponent<Witch1>().chamas[0];
        Quadros(2);
        // While the attack object is inactive it spawns nothing.
        Assert.DoesNotContain(Engine.Objects, o => o.name.EndsWith("(Clone)"));
        ataque.SetActive(true);
        Quadros(2);
        var chamas = Engine.Objects.Where(o => o.name.EndsWith("(Clone)")).ToList();
        // Two frames of three clones each.
        Assert.Equal(6, chamas.Count);
        Assert.Equal(new[] { "ChamaAzul1(Clone)", "ChamaAzul2(Clone)", "ChamaAzul3(Clone)" }, chamas.Take(3).Select(o => o.name));
        // A clone made in one frame is first updated in the next, because the frame loop works on
        // a snapshot of the objects: one step of 3 × 0.02 down gives -9.06, and 2 × 0.02 across
        // gives 0.04.
        Assert.Equal(-9.06f, chamas[0].transform.position.y, 3);
        Assert.Equal(0.04f, chamas[1].transform.position.x, 3);
    }

    static void ResponderABruxa(params KeyCode[] respostas)
    {
        Cena("Fase1");
        // 90 × 0.06 = 5.4 down leaves the player 2.6 from the witch at y = -8, inside her range of
        // 3.
        Quadros(90, KeyCode.DownArrow);
        Assert.NotNull(Obj("ParedeBruxa"));
        var perguntas = new[] { "Minha oferenda...", "Sinta o meu poder!", "Por que não se junta a mim?" };
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(perguntas[i], Texto("Texto1"));
            // One key answers each question and hides the witch's canvas until the next one, 260
            // frames (5.2 s) later.
            Quadros(1, respostas[i]);
            Assert.Null(Obj("CanvasBruxa"));
            Quadros(260);
        }
        Quadros(100);
    }

    [Fact]
    public void DialogoDaBruxaPassaSoComMaisDe6Pontos()
    {
        // This set of answers lets the player pass, and the witch leaves her particle behind;
        // three Alpha1 answers end in GameOver.
        ResponderABruxa(KeyCode.Alpha1, KeyCode.Alpha2, KeyCode.Keypad1);
        Assert.NotNull(Obj("Particula"));
        Assert.Null(Obj("ParedeBruxa"));
        Assert.Null(Obj("Bruxa"));
        Assert.Equal("Fase1", Ativa);

        ResponderABruxa(KeyCode.Alpha1, KeyCode.Alpha1, KeyCode.Alpha1);
        Assert.Equal("GameOver", Ativa);
    }

    static Senha AteOBoneco()
    {
        Cena("Fase1");
        // 133 × 0.06 = 7.98 left and 125 × 0.06 = 7.5 down leave the player about 0.5 from the
        // doll at (-8, -8), inside the 0.5 + 0.5 radii.
        Quadros(133, KeyCode.LeftArrow);
        Quadros(125, KeyCode.DownArrow);
        return Obj("BonecoVoodoo").GetComponent<Senha>();
    }

    [Fact]
    public void BonecoPedeASenhaEParaOPlayer()
    {
        AteOBoneco();
        Assert.Equal("Boneco Voodoo: Senha...", Texto("VoodooTalk"));
        Assert.NotNull(Obj("Digitar"));
        Assert.NotNull(Obj("BarraDialogo"));
        Assert.Equal(0f, Obj("Player").GetComponent<Player2>().velocidade);
    }

    [Fact]
    public void SenhaErradaFechaOPromptECertaLevaAFase2()
    {
        var senha = AteOBoneco();
        // GetInput is called directly, as the code field's end-edit event would call it.
        senha.GetInput("");
        Assert.Equal("Boneco Voodoo: Errado...", senha.voodooTalk.text);
        // 50 frames are one second: then the prompt closes and the player's speed is back to 3.
        Quadros(50);
        Assert.Null(Obj("CanvasVoodoo"));
        Assert.Null(Obj("Digitar"));
        Assert.Null(Obj("BarraDialogo"));
        Assert.Equal(3f, Obj("Player").GetComponent<Player2>().velocidade);

        senha.GetInput("8321");
        Assert.Equal("Boneco Voodoo: Correto...", senha.voodooTalk.text);
        // After the right code the load comes on the 50th frame, not the 49th.
        Quadros(49);
        Assert.Equal("Fase1", Ativa);
        Quadros(1);
        Assert.Equal("Fase2", Ativa);
    }

    [Fact]
    public void SkipLevaAFase2()
    {
        Cena("Fase1");
        Obj("Player").GetComponent<Player2>().Skip();
        // Skip only asks for the load; it happens at the end of the next frame.
        Quadros(1);
        Assert.Equal("Fase2", Ativa);
    }

    [Fact]
    public void GameOverEsmaeceEEspacoVoltaAoInicio()
    {
        Cena("GameOver");
        var grupo = Obj("GameOver").GetComponent<CanvasGroup>();
        Quadros(1);
        // The first frame leaves alpha at 1; the second lowers it by 0.1.
        Assert.Equal(1f, grupo.alpha);
        Quadros(1);
        Assert.Equal(0.9f, grupo.alpha, 3);
        Quadros(1, KeyCode.Space);
        Assert.Equal("CenaInicial", Ativa);
    }

    [Fact]
    public void QuadroOlhaParaOLadoDoPlayer()
    {
        Cena("Fase1");
        Quadros(1);
        // The player at x = 0 is left of the painting at x = 4.
        Assert.Equal("olhos_esquerda", Sprite("Quadro"));
        // 67 × 0.06 = 4.02 is about level with the painting; 30 frames more reach 5.82, to its
        // right.
        Quadros(67, KeyCode.RightArrow);
        Assert.Equal("olhos_frente", Sprite("Quadro"));
        Quadros(30, KeyCode.RightArrow);
        Assert.Equal("olhos_direita", Sprite("Quadro"));
    }

    [Fact]
    public void CortinaAbreComEspacoSoNoTrigger()
    {
        Cena("Fase1");
        // Space far from the curtain does nothing.
        Quadros(1, KeyCode.Space);
        Assert.Equal("cortina_fechada", Sprite("Cortina"));
        // 55 × 0.06 = 3.3 left leaves the player 0.7 from the curtain at x = -4, inside the
        // trigger's 0.5 + 0.5 radii.
        Quadros(55, KeyCode.LeftArrow);
        Quadros(1, KeyCode.Space);
        Assert.Equal("cortina_aberta", Sprite("Cortina"));
        // A frame without Space closes the curtain again.
        Quadros(1);
        Assert.Equal("cortina_fechada", Sprite("Cortina"));
    }
}
