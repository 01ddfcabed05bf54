// The game's five scenes, built in code as the Unity editor would have saved them. Art and sound
// are blank placeholders: named sprites, textures and clips with no files behind them.
using UnityEngine;
using UnityEngine.UI;

public static class Cenas
{
    /// <summary>
    /// Engine.Load calls these builders each time a scene is loaded, so every load builds fresh
    /// objects; registering twice just overwrites the same names.
    /// </summary>
    public static void Registrar()
    {
        Engine.Register("CenaInicial", CenaInicial);
        Engine.Register("Fase1", Fase1);
        Engine.Register("Fase2", Fase2);
        // The CanvasGroup goes on first, and the GameOver script is added to that same object
        // through its gameObject.
        Engine.Register("GameOver", () => Objeto("GameOver", 0, 0).AddComponent<CanvasGroup>().gameObject.AddComponent<GameOver>());
        Engine.Register("Win", () => Texto("Vitoria", "Você venceu!"));
    }

    /// <summary>
    /// A radius of 0 adds no collider, so the object never takes part in contacts; a positive
    /// radius gives a circle that is solid unless trigger is set. Activity is set last, after tag
    /// and collider.
    /// </summary>
    static GameObject Objeto(string nome, float x, float y, string tag = "Untagged", float raio = 0f, bool trigger = false, bool ativo = true)
    {
        var go = new GameObject(nome) { tag = tag };
        go.transform.position = new Vector3(x, y, 0f);
        if (raio > 0f)
        {
            var colisor = go.AddComponent<Collider2D>();
            colisor.radius = raio;
            colisor.isTrigger = trigger;
        }
        go.SetActive(ativo);
        return go;
    }

    static Text Texto(string nome, string texto, GameObject canvas = null)
    {
        var t = Objeto(nome, 0, 0).AddComponent<Text>();
        t.text = texto;
        // With a canvas the text is active only while the canvas is, since activeInHierarchy
        // follows the parent; with none it has no parent.
        t.transform.parent = canvas?.transform;
        return t;
    }

    // Fills the sprite slots that the script sized.
    static void Sprites(Sprite[] slots, params string[] nomes)
    {
        // Each slot gets a sprite that has only a name; more names than slots would overflow the
        // array.
        for (int i = 0; i < nomes.Length; i++) slots[i] = new Sprite { name = nomes[i] };
    }

    /// <summary>
    /// The renderer's first sprite, before any script changes it.
    /// </summary>
    static void Desenho(GameObject go, Sprite sprite) => go.AddComponent<SpriteRenderer>().sprite = sprite;

    static GameObject Chama(string nome, float velocidadeX, float velocidadeY)
    {
        // Engine.Prefab takes the flame out of the scene, so it acts only as a template whose
        // clones carry the tag, trigger and speeds set here.
        var chama = Engine.Prefab(Objeto(nome, 0, 0, "Enemy", 0.3f, true));
        var ca = chama.AddComponent<ChamasAzuis>();
        ca.velocidadeX = velocidadeX;
        ca.velocidadeY = velocidadeY;
        return chama;
    }

    static void CenaInicial()
    {
        Texto("Titulo", "Aperte Espaço para começar").gameObject.AddComponent<StartGame>();
        var musica = Objeto("Musica", 7, 4, raio: 0.5f);
        musica.AddComponent<AudioSource>();
        musica.AddComponent<GUITexture>();
        var som = musica.AddComponent<SoundOnOff>();
        // The two icon textures the music toggle switches between, and ativo starts it as on.
        som.musicOn = new Texture2D { name = "musicOn" };
        som.musicOff = new Texture2D { name = "musicOff" };
        som.ativo = true;
    }

    // The player, solid, and the camera that follows it.
    static Player2 Jogador()
    {
        // The player's solid circle of 0.5 touches the trigger objects, and its half scale is the
        // one its script mirrors.
        var go = Objeto("Player", 0, 0, "Player", 0.5f);
        go.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        go.AddComponent<Animator>();
        var p = go.AddComponent<Player2>();
        p.velocidade = 3;
        var camera = Objeto("Camera", 0, 0).AddComponent<CameraPlayer>();
        camera.player = go.transform;
        // The z of -10 keeps the camera behind the scene plane.
        camera.offset = new Vector3(0f, 0f, -10f);
        return p;
    }

    // The house: the curtain to the left, the painting and the dog to the right, the witch below,
    // the voodoo doll down to the left.
    static void Fase1()
    {
        var player = Jogador().gameObject;

        // A trigger tagged Enemy, 12 units to the right, chasing at speed 2.
        var cao = Objeto("Cachorro", 12, 0, "Enemy", 0.5f, true);
        cao.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
        var dog = cao.AddComponent<EnemyDog>();
        dog.player = player.transform;
        dog.velocidade = 2;

        var quadro = Objeto("Quadro", 4, 3);
        var pf = quadro.AddComponent<PictureFollow>();
        pf.player = player;
        // The order matters: index 2 is the front-facing eyes, drawn at the start.
        Sprites(pf.sprites, "olhos_direita", "olhos_esquerda", "olhos_frente");
        Desenho(quadro, pf.sprites[2]);

        var cortina = Objeto("Cortina", -4, 0, raio: 0.5f, trigger: true);
        var ca = cortina.AddComponent<cotinaAbrir>();
        Sprites(ca.sprites, "cortina_fechada", "cortina_aberta");
        Desenho(cortina, ca.sprites[0]);

        var bruxa = Objeto("Bruxa", 0, -8);
        var w = bruxa.AddComponent<Witch1>();
        w.player = player;
        w.range = 3;
        // The wall, the particle and the dialogue canvas start hidden; the two texts hang from the
        // canvas, so they show and hide with it.
        w.paredeBruxa = Objeto("ParedeBruxa", 0, -4.5f, ativo: false);
        w.particula = Objeto("Particula", 0, -8, ativo: false);
        w.canvas = Objeto("CanvasBruxa", 0, 0, ativo: false);
        w.texto1 = Texto("Texto1", "", w.canvas).gameObject;
        w.texto2 = Texto("Texto2", "", w.canvas).gameObject;
        w.grito = new AudioClip { name = "grito" };
        // The flames fly down, away from the player who answers from above.
        var chamas = new[] { Chama("ChamaAzul1", 0, 3), Chama("ChamaAzul2", 2, 3), Chama("ChamaAzul3", -2, 3) };
        // The three attack objects share the same three flame templates, sit at y = -9 and start
        // inactive; w.chamas needs at least three slots.
        for (int i = 0; i < 3; i++)
        {
            var ataque = Objeto("Ataque" + (i + 1), 0, -9, ativo: false).AddComponent<AtaqueWitch>();
            (ataque.chamas1, ataque.chamas2, ataque.chamas3) = (chamas[0], chamas[1], chamas[2]);
            w.chamas[i] = ataque.gameObject;
        }

        // The voodoo prompt's canvas, typing field and bar start hidden, and the doll's trigger of
        // 0.5 is what the player walks into.
        var canvas = Objeto("CanvasVoodoo", 0, 0, ativo: false);
        var fala = Texto("VoodooTalk", "", canvas);
        var digitar = Objeto("Digitar", 0, 0, ativo: false);
        var barra = Objeto("BarraDialogo", 0, 0, ativo: false);
        var boneco = Objeto("BonecoVoodoo", -8, -8, raio: 0.5f, trigger: true);
        var v = boneco.AddComponent<VoodooDoll>();
        (v.voodooTalk, v.digitar, v.canvas, v.player, v.barraDialogo) = (fala, digitar, canvas, player, barra);
        // The code field's end-edit event calls this one.
        var s = boneco.AddComponent<Senha>();
        (s.voodooTalk, s.digitar, s.canvas, s.player, s.barraDialogo) = (fala, digitar, canvas, player, barra);
    }

    // The key to the left, the necklace above, the chest to the right, the walking witch far off.
    static void Fase2()
    {
        var p = Jogador();
        // A trigger tagged Enemy that walks at speed 1 and changes direction every 2 seconds,
        // starting downward.
        var bruxa = Objeto("BruxaAndando", 8, 8, "Enemy", 0.5f, true).AddComponent<Bruxa>();
        bruxa.velocidade = 1;
        bruxa.duracaoDirecao = 2;
        bruxa.direcao = true;
        // Key and necklace are small triggers picked up by tag; the chest is solid, tagged Chest.
        Objeto("Chave", -3, 0, "Chave", 0.3f, true);
        Objeto("Colar", 0, 3, "Colar", 0.3f, true);
        Objeto("Bau", 3, 0, "Chest", 0.5f);
        // The open chest and its particle start hidden at the chest's place, and the player's
        // script holds them to show them.
        p.bauAberto = Objeto("BauAberto", 3, 0, "openChest", 0.5f, ativo: false);
        p.particulaBau = Objeto("ParticulaBau", 3, 0, ativo: false);
    }
}
