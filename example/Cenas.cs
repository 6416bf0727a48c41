// The engine's part: the scenes and bike prefabs as the editor would hold them, built in code.
// Blank GameObjects stand for art, canvases and models.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.Characters.FirstPerson;

/// <summary>
/// Each scene is a builder method registered under its name. Loading a scene runs that method to
/// create the scene's objects.
/// </summary>
public static class Cenas
{
    public static void Registrar()
    {
        SceneManager.Register("Menu", Menu);
        SceneManager.Register("Jogo", Jogo);
        SceneManager.Register("Cassino", Cassino);
        SceneManager.Register("Concessionaria", Concessionaria);
        // The three bike prefabs are built once here, under the names "0", "1" and "2". Register
        // marks them as assets, so they stay out of object lookups until cloned.
        for (int i = 0; i < 3; i++)
            Resources.Register(i.ToString(), Moto(i));
    }

    /// <summary>
    /// Parenting happens before SetActive. An object made inactive here also hides its children,
    /// because activity is checked up the hierarchy.
    /// </summary>
    static GameObject Obj(string nome, GameObject pai = null, bool ativo = true, string tag = "Untagged")
    {
        GameObject g = new GameObject(nome);
        g.tag = tag;
        g.transform.parent = pai == null ? null : pai.transform;
        g.SetActive(ativo);
        return g;
    }

    /// <summary>
    /// World objects get a Collider because trigger and collision messages carry the other object's
    /// Collider. No message is sent when that Collider is missing.
    /// </summary>
    static GameObject Obj(string nome, float x, float z, string tag = "Untagged")
    {
        GameObject g = Obj(nome, null, true, tag);
        g.transform.position = new Vector3(x, 0, z);
        g.AddComponent<Collider>();
        return g;
    }

    static Text Texto(string nome, GameObject pai, bool ativo = true)
    {
        return Obj(nome, pai, ativo).AddComponent<Text>();
    }

    /// <summary>
    /// A null action leaves onClick with no listener added here. The lambda adapts the Action to
    /// what AddListener takes.
    /// </summary>
    static Button Botao(string nome, GameObject pai, Action aoClicar, bool ativo = true)
    {
        Button b = Obj(nome, pai, ativo).AddComponent<Button>();
        if (aoClicar != null) b.onClick.AddListener(() => aoClicar());
        return b;
    }

    /// <summary>
    /// Each scene that shows money builds its own panel. The difference text starts disabled and
    /// the save notice starts inactive.
    /// </summary>
    static Exibir_Dinheiro Dinheiro()
    {
        GameObject g = Obj("Dinheiro");
        Exibir_Dinheiro d = g.AddComponent<Exibir_Dinheiro>();
        d.Dinheiro_Text = Texto("DinheiroText", g);
        d.Diferenca_Text = Texto("DiferencaText", g);
        d.Diferenca_Text.enabled = false;
        d._textSave = Texto("TextSave", g, false);
        d._textSave.text = "Jogo salvo";
        return d;
    }

    /// <summary>
    /// The back button gets no listener here. nome_Cena must match a registered scene name.
    /// </summary>
    static void Voltar()
    {
        Voltargame v = Obj("Voltargame").AddComponent<Voltargame>();
        v.voltar = Botao("Voltar", v.gameObject, null);
        v.nome_Cena = "Menu";
    }

    /// <summary>
    /// The scene names given to Menu must match the Register keys; otherwise the load request is
    /// only logged.
    /// </summary>
    static void Menu()
    {
        GameObject data = Obj("DATA", null, true, "DATA");
        data.AddComponent<DATA>();
        data.AddComponent<ScriptDeSave>().valorDinheiro = 1000;
        Menu m = Obj("Menu").AddComponent<Menu>();
        m._cenaGame = "Jogo";
        m._cenaCassino = "Cassino";
        m._cenaConcessionaria = "Concessionaria";
        Obj("VerificarComponentes").AddComponent<VerificarComponentes>();
        colorButtons c = Obj("BotaoCor").AddComponent<colorButtons>();
        c.gameObject.AddComponent<Image>();
        c.velocidadeCor = 2;
        c.tempoParaTrocar = 3;
    }

    static void Jogo()
    {
        GameObject carregando = Obj("Carregando");
        CarregandoDados cd = carregando.AddComponent<CarregandoDados>();
        cd._miniMap = Obj("MiniMapa");
        DicasBehaviour dicas = carregando.AddComponent<DicasBehaviour>();
        // The three tips start inactive under the loading object.
        dicas.Textos = new[] { Obj("Dica1", carregando, false), Obj("Dica2", carregando, false), Obj("Dica3", carregando, false) };
        Obj("AtivarSave").AddComponent<AtivarSave>();
        gerarMoto gerar = Obj("GerarMoto").AddComponent<gerarMoto>();
        gerar._pivot = Obj("PivotMoto");
        GameObject casa = Obj("PivotCasa");
        // The house pivot sits at z = -20, the same spot as the garage door.
        casa.transform.position = new Vector3(0, 0, -20);

        GameObject player = Obj("Player", null, true, "Player");
        player.transform.position = new Vector3(2, 0, 0);
        player.AddComponent<CharacterController>();
        player.AddComponent<FirstPersonController>();
        EnterAndExit ee = player.AddComponent<EnterAndExit>();
        ee._player = player;
        // Assigning a parent keeps world position, so these children start at the player's (2, 0,
        // 0).
        ee._camPerson = Obj("CameraPessoa", player);
        ee._celPlayer = Obj("CelPlayer", player).transform;
        ee._celular = Obj("Celular", ee._celPlayer.gameObject).transform;
        ee._pivotCasa = casa.transform;

        ee._canvasPlayer = Obj("CanvasPlayer");
        ee._canvasMoto = Obj("CanvasMoto", null, false);
        // Subir starts inactive. CanvasMoto also starts inactive, so Descer, though active itself,
        // can be clicked only once that canvas is shown, since click checks activeInHierarchy.
        ee._subir = Botao("Subir", ee._canvasPlayer, ee.Subir, false);
        Botao("Descer", ee._canvasMoto, ee.Descer);
        GameObject acoes = Obj("CanvasAcoes");
        Exibir_Dinheiro dinheiro = Dinheiro();
        Botao("Salvar", ee._canvasPlayer, dinheiro.Save);

        Vida_Player vida = Obj("StatusPlayer").AddComponent<Vida_Player>();
        vida.Jogador = player;
        vida.BarraVida = Obj("BarraVida", ee._canvasPlayer).AddComponent<Image>();
        vida.BarraEstamina = Obj("BarraEstamina", ee._canvasPlayer).AddComponent<Image>();
        vida.BarraFome = Obj("BarraFome", ee._canvasPlayer).AddComponent<Image>();
        vida.BarraSede = Obj("BarraSede", ee._canvasPlayer).AddComponent<Image>();
        // The death screen component starts disabled, so it gets no Start or Update, but morreu
        // can still be called on it.
        vida._scriptMorte = Obj("TelaDeMorte").AddComponent<TelaDeMorte>();
        vida._scriptMorte.enabled = false;
        GameObject painelMorte = Obj("PainelMorte", null, false);
        vida._scriptMorte._painel = painelMorte;
        // Reviver charges first, then hides the panel.
        Botao("Reviver", painelMorte, () => { gerar.CobrarReviver(); painelMorte.SetActive(false); });

        GameObject hud = Obj("ControleMoto");
        BikeCamera bc = hud.AddComponent<BikeCamera>();
        ee._scriptMoto = bc;
        bc.script_Vida = vida;
        bc.script_naMoto = ee;
        bc.script_Dinheiro = dinheiro;
        // This is built directly rather than with Obj so it gets a RectTransform. It is parented
        // afterwards and keeps its world position.
        bc._ponteiroGasosa = new GameObject("PonteiroGasolina", typeof(RectTransform)).AddComponent<Image>();
        bc._ponteiroGasosa.transform.parent = ee._canvasMoto.transform;
        bc._acabouGasolina = Obj("AcabouGasolina", ee._canvasMoto, false);
        Botao("ComprarGasolina", bc._acabouGasolina, bc.ComprarGasolina);
        // The filling station stands at (30, 0) with a Collider, and its input and text fields are
        // its children.
        GameObject posto = Obj("Posto", 30, 0);
        bc._quantoAbastecer = Obj("QuantoAbastecer", posto).AddComponent<InputField>();
        bc._valor = Texto("Valor", posto);
        bc._litros = Texto("Litros", posto);
        bc._erros = Texto("Erros", posto);
        Botao("Abastecer", posto, bc.Verificar);

        DayNightController ceu = Obj("Ceu").AddComponent<DayNightController>();
        ceu.sun = Obj("Sol", ceu.gameObject).transform;
        ceu.currentTime = 19;
        Dormir dormir = Obj("Cama", -10, 5).AddComponent<Dormir>();
        dormir.script = ceu;
        dormir.anim = dormir.gameObject.AddComponent<Animator>();
        // The sleep button starts inactive under CanvasAcoes.
        dormir.Btn = Botao("BotaoDormir", acoes, dormir.Sono, false).gameObject;

        GameObject marcador = Obj("Marcador");
        MapMarker marker = marcador.AddComponent<MapMarker>();
        marker._icone = Obj("IconeEntrega", marcador, false);
        GameObject entrega = Obj("Entrega", 0, 0);
        // Obj with coordinates always makes the object active, so the delivery point is
        // deactivated in a second step.
        entrega.SetActive(false);
        Entregas entregas = entrega.AddComponent<Entregas>();
        entregas.script = dinheiro;
        entregas._scrip = marker;
        entregas.button_Acao = Botao("Entregar", acoes, null, false);
        // All job types share these three destinations.
        Transform[] destinos = { Obj("Destino1", 100, 40).transform, Obj("Destino2", -80, 120).transform, Obj("Destino3", 60, -150).transform };
        // There is one job giver per enum value, at x = 10 + 10 * value, z = 20: value 0 stands at
        // (10, 0, 20), value 2 at (30, 0, 20). Object names come from the enum member names.
        foreach (Trabalhos.Works tipo in Enum.GetValues(typeof(Trabalhos.Works)))
        {
            Trabalhos t = Obj(tipo.ToString(), 10 + 10 * (int)tipo, 20).AddComponent<Trabalhos>();
            t.workType = tipo;
            t.Destinos = destinos;
            t.Entrega = entrega;
            t._scriptMarker = marker;
            t.contrato = Obj("Contrato" + tipo, acoes, false);
            t.olhoGrande = Obj("OlhoGrande" + tipo, acoes, false);
            // The accept button is active itself but stays hidden while its contract panel is
            // inactive.
            t.button_Acao = Botao("Aceitar" + tipo, t.contrato, null);
        }

        // The paid door moves between z = 0 (closed) and z = 4 (open) and charges 100.
        DoorDeposito deposito = Obj("Deposito", -20, 0).AddComponent<DoorDeposito>();
        deposito.openDoor = Obj("DepositoAberta", -20, 4).transform;
        deposito.closeDoor = Obj("DepositoFechada", -20, 0).transform;
        deposito.porta = Obj("PortaDeposito", -20, 0).transform;
        deposito.quantoCobrar = 100;
        deposito.script = dinheiro;
        deposito.BtnPago = Botao("BotaoPago", acoes, deposito.AbrirFecharPorta, false).gameObject;
        // Obj with coordinates adds the Collider that this GetComponent returns.
        deposito.colliderPago = Obj("ColliderPago", -20, 1).GetComponent<Collider>();
        DoorDepositoFree free = Obj("DepositoFree", -20, -2).AddComponent<DoorDepositoFree>();
        // The free door's button calls OpenFree on the paid deposit component, not on free.
        free.BtnFree = Botao("BotaoFree", acoes, deposito.OpenFree, false).gameObject;

        DoorGaragem garagem = Obj("Garagem", 0, -20).AddComponent<DoorGaragem>();
        garagem.openDoor = Obj("GaragemAberta", 0, -16).transform;
        garagem.closeDoor = Obj("GaragemFechada", 0, -20).transform;
        garagem.porta = Obj("PortaGaragem", 0, -20).transform;
        // The garage trigger at z = -21 offers a button that calls Restart on the player's
        // EnterAndExit.
        Obj("ColliderGaragem", 0, -21).AddComponent<ColliderGarage>()._button = Botao("BotaoGaragem", acoes, ee.Restart, false).gameObject;

        GameObject oficinaObj = Obj("Oficina", 40, 40);
        AtivarOficina ativar = oficinaObj.AddComponent<AtivarOficina>();
        Oficina oficina = oficinaObj.AddComponent<Oficina>();
        // Oficina starts disabled, so it gets no Start or Update until enabled. AtivarOficina
        // holds it in _script.
        oficina.enabled = false;
        oficina._scriptBike = bc;
        ativar._script = oficina;
        ativar._canvasOficina = Obj("CanvasOficina", null, false);
        ativar.cor1 = Obj("Cor1", null, false);
        ativar.cor2 = Obj("Cor2", null, false);
        ativar.ads = Obj("Ads");
        ativar.ads2 = Obj("Ads2", null, false);
        // The colour panels live on Cor1 and Cor2, which start inactive.
        bc._colorMoto = ativar.cor1.AddComponent<ObjectColor>();
        bc._colorRoda = ativar.cor2.AddComponent<ObjectColor>();
        Cores(bc._colorMoto, "Corpo");
        Cores(bc._colorRoda, "Roda");

        Otimizacao_Collider zona = Obj("ZonaOtimizacao", 0, 60).AddComponent<Otimizacao_Collider>();
        AudioSource radio = Obj("Radio", zona.gameObject).AddComponent<AudioSource>();
        radio.enabled = false;
        // The radio starts disabled and is listed in the zone's objetos.
        zona.objetos = new Behaviour[] { radio };
        Obj("Parede", 0, 80);
    }

    /// <summary>
    /// Builds one clickable swatch per colour, named by colour and part, e.g. "AzulRoda".
    /// </summary>
    static void Cores(ObjectColor painel, string parte)
    {
        Color[] cores = { Color.red, new Color(0, 0, 1, 1), new Color(0, 0, 0, 1) };
        string[] nomes = { "Vermelho", "Azul", "Preto" };
        for (int i = 0; i < cores.Length; i++)
        {
            Image img = Obj(nomes[i] + parte, painel.gameObject).AddComponent<Image>();
            img.color = cores[i];
            // img is declared inside the loop, so each listener captures its own swatch.
            img.gameObject.AddComponent<Button>().onClick.AddListener(() => painel.TrocarCor(img));
        }
    }

    /// <summary>
    /// Prefab i gets maxSpeed 100 + 30i and aceleracao 20 + 5i: 100/20, 130/25 and 160/30 for i =
    /// 0, 1, 2. Their colours are red, blue and white.
    /// </summary>
    static GameObject Moto(int i)
    {
        GameObject moto = Obj(i.ToString(), null, true, "Moto");
        moto.AddComponent<Collider>();
        BikeControl bike = moto.AddComponent<BikeControl>();
        bike.bikeSetting.maxSpeed = 100 + 30 * i;
        bike.bikeSetting.aceleracao = 20 + 5 * i;
        bike.bikeSetting.bikeCamera = Obj("CameraMoto", moto).transform;
        // This is set after parenting, so the camera sits 2 up and 4 behind the bike's origin.
        bike.bikeSetting.bikeCamera.localPosition = new Vector3(0, 2, -4);
        bike._corMoto = new Material { color = i == 0 ? Color.red : i == 1 ? new Color(0, 0, 1, 1) : Color.white };
        bike._corRoda = new Material { color = new Color(0, 0, 0, 1) };
        bike._frente = Obj("Frente", moto);
        bike._rabeta = Obj("Rabeta", moto);
        BikeControl.BikeRetrovisores r = bike.bikeRetrovisores;
        r.Normal_Lefth = Obj("RetrovisorEsq", moto);
        // Folded mirrors start inactive and the normal ones active.
        r.Dobrado_Lefth = Obj("RetrovisorEsqDobrado", moto, false);
        r.Normal_Rigth = Obj("RetrovisorDir", moto);
        r.Dobrado_Rigth = Obj("RetrovisorDirDobrado", moto, false);
        r.Retrovisores_Normal_Lefth = Estilos(r.Normal_Lefth);
        r.Retrovisores_Dobrado_Lefth = Estilos(r.Dobrado_Lefth);
        r.Retrovisores_Normal_Rigth = Estilos(r.Normal_Rigth);
        r.Retrovisores_Dobrado_Rigth = Estilos(r.Dobrado_Rigth);

        Luzes luzes = moto.AddComponent<Luzes>();
        // Blinker lights start off.
        luzes.LuzPiscaEsq = new[] { Obj("PiscaEsq1", moto, false), Obj("PiscaEsq2", moto, false) };
        luzes.LuzPiscaDir = new[] { Obj("PiscaDir1", moto, false), Obj("PiscaDir2", moto, false) };
        luzes.LuzPiscaAlerta = new Material();
        luzes.Farol = new Material();
        luzes.LuzesNormais = Obj("LuzesNormais", moto, false);
        luzes._setas = true;

        Painel painel = moto.AddComponent<Painel>();
        painel.selecione = Painel.Opcoes.Dois;
        painel.script = bike;
        painel.Velo = Texto("Velo", moto);
        painel.GearText = Texto("GearText", moto);
        painel.velo = Obj("PonteiroVelo", moto).transform;
        painel.giro = Obj("PonteiroGiro", moto).transform;
        painel._contaGiro = true;
        moto.AddComponent<Combustivel>();

        // These children carry the tags "Person" and "Suporte". Tag lookups skip them while they
        // belong to the prefab asset.
        Obj("Piloto", moto, true, "Person");
        Obj("Suporte", moto, true, "Suporte");
        return moto;
    }

    /// <summary>
    /// Makes three styles per mirror with only style 0 active, named like "RetrovisorEsqEstilo0".
    /// </summary>
    static GameObject[] Estilos(GameObject lado)
    {
        GameObject[] estilos = new GameObject[3];
        for (int i = 0; i < estilos.Length; i++)
            estilos[i] = Obj(lado.name + "Estilo" + i, lado, i == 0);
        return estilos;
    }

    /// <summary>
    /// The casino starts with 3 chips. Its play and exit buttons get no listener here.
    /// </summary>
    static void Cassino()
    {
        GameObject roleta = Obj("Roleta");
        roleta.AddComponent<AudioSource>();
        Casino casino = roleta.AddComponent<Casino>();
        casino.BT_Assistir = Obj("Assistir");
        casino.play = Botao("Play", roleta, null);
        casino.sair = Botao("Sair", roleta, null);
        casino.ficha_Text = Texto("Fichas", roleta);
        casino.fichas = 3;
        casino.script = Dinheiro();
        Voltar();
    }

    static void Concessionaria()
    {
        Concessionaria c = Obj("Concessionaria").AddComponent<Concessionaria>();
        c.NomeDoArquivo = "motos";
        c.FormatoDoArquivo = "json";
        c._btComprar = Botao("Comprar", c.gameObject, c.Comprar);
        c._btUsar = Botao("Usar", c.gameObject, c.Usar);
        c._btEsq = Botao("Esquerda", c.gameObject, c.Anterior);
        c._btDir = Botao("Direita", c.gameObject, c.Proximo);
        c._valor = Texto("Preco", c.gameObject);
        // Model i costs precos[i], and model 0 is free. _valores and _motos are filled together,
        // so index i means the same bike in both.
        int[] precos = { 0, 5000, 12000 };
        for (int i = 0; i < precos.Length; i++)
        {
            c._valores.Add(new Base { valor = precos[i] });
            c._motos.Add(Obj("Modelo" + i, c.gameObject, false));
        }
        Dinheiro();
        Voltar();
    }
}
