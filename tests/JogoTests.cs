/*
 * Plays each job from JOBS.md as a scripted session in the example scenes, through helpers
 * inherited from Partida. Jogar runs a newline-separated script: each line is a command word
 * (send, click, wait, type, enter, leave, hit or axis) followed by object names and an optional
 * argument. C<T> fetches a component by object name, and Ativo reports whether a named object is
 * active. EntrarNoJogo and Montar bring the game to a playable state, and the game saves into the
 * folder pasta. Comandos.Iniciar(pasta) is called partway through some tests to start again from
 * what was saved there.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>One test a job of JOBS.md, played through the scenes of example/.</summary>
public class JogoTests : Partida
{
    [Fact]
    public void Job01_ScenesOpenAndGoBackWithOneSaveObject()
    {
        // A scene name that does not load must leave the game in Menu; the field is then set back
        // to Cassino so that the next load succeeds.
        C<Menu>("Menu")._cenaCassino = "Nenhuma";
        Jogar("send Menu carregarCassino\nwait 0.1");
        Assert.Equal("Menu", Loop.scene);
        C<Menu>("Menu")._cenaCassino = "Cassino";

        ScriptDeSave primeiro = C<ScriptDeSave>("DATA");
        Jogar("send Menu carregarCassino\nwait 0.1");
        Assert.Equal("Cassino", Loop.scene);
        // The save object is carried into Cassino as the same instance rather than being rebuilt.
        Assert.Same(primeiro, C<ScriptDeSave>("DATA"));
        Jogar("click Sair\nwait 0.1");
        Assert.Equal("Menu", Loop.scene);
        // After the return to Menu, the carried instance reads false through Object's bool
        // conversion, so it or its object was destroyed, and exactly one object tagged DATA
        // remains.
        Assert.False(primeiro);
        Assert.Single(GameObject.FindGameObjectsWithTag("DATA"));
        Jogar("send Menu carregarConcessionaria\nwait 0.1\nclick Voltar\nwait 0.1");
        Assert.Equal("Menu", Loop.scene);
        Jogar("send Menu carregarGame\nwait 0.1");
        Assert.Equal("Jogo", Loop.scene);
    }

    [Fact]
    public void Job02_TheSaveButtonWritesAndTheNextRunStartsFromIt()
    {
        EntrarNoJogo();
        // Buying fuel takes 50 from the starting 1000 (Job10 asserts the same 50), so the reloaded
        // save must hold 950; the TextSave notice shows at once and is gone 3 seconds later.
        Jogar("send ControleMoto ComprarGasolina\nclick Salvar");
        Assert.True(Ativo("TextSave"));
        Jogar("wait 3");
        Assert.False(Ativo("TextSave"));

        // Comandos.Iniciar on the same folder serves as the next run, which must read the balance
        // back from save.json.
        Comandos.Iniciar(pasta);
        Assert.Equal(950, C<ScriptDeSave>("DATA").valorDinheiro);
    }

    [Fact]
    public void Job03_LoadingShowsOneTipSwapsItAndHidesAfterFiveSeconds()
    {
        // Loading writes save.json. Exactly one of the three tips is active at 0.1 s and again at
        // 3.1 s. Carregando and MiniMapa are still active at 3.1 s, and both are hidden at 5.1 s,
        // just past five seconds.
        Jogar("send Menu carregarGame\nwait 0.1");
        Assert.True(File.Exists(pasta + "/save.json"));
        Assert.Single(new[] { "Dica1", "Dica2", "Dica3" }, Ativo);
        Jogar("wait 3");
        Assert.Single(new[] { "Dica1", "Dica2", "Dica3" }, Ativo);
        Assert.True(Ativo("Carregando") && Ativo("MiniMapa"));
        Jogar("wait 2");
        Assert.False(Ativo("Carregando"));
        Assert.False(Ativo("MiniMapa"));
    }

    [Fact]
    public void Job04_MoneyShowsTheBalanceAndEachChange()
    {
        EntrarNoJogo();
        Text saldo = C<Text>("DinheiroText"), diferenca = C<Text>("DiferencaText");
        // The first balance uses the current culture's currency format, while later updates use
        // plain two-decimal text.
        Assert.Equal(1000f.ToString("C"), saldo.text);

        // Adding 250.5 to 1000 gives 1250.50. The difference shows +250.50 in green and is
        // disabled 2 seconds later, when the balance is yellow.
        Jogar("send DATA adicionarDinheiro 250.5\nwait 0.1");
        Assert.Equal("+250.50", diferenca.text);
        Assert.Equal(Color.green, diferenca.color);
        Assert.Equal("1250.50", saldo.text);
        Jogar("wait 2");
        Assert.False(diferenca.enabled);
        Assert.Equal(Color.yellow, saldo.color);

        // Removing 2000 from 1250.50 leaves -749.50. The difference shows -2000.00 in red, and the
        // balance is red 2 seconds later.
        Jogar("send DATA removerDinheiro 2000\nwait 0.1");
        Assert.Equal("-2000.00", diferenca.text);
        Assert.Equal(Color.red, diferenca.color);
        Jogar("wait 2");
        Assert.Equal(Color.red, saldo.color);
    }

    [Fact]
    public void Job05_TheSavedBikeAppearsAndTurnsInert()
    {
        // Saved bike index 2 must not have spawned as 2(Clone) at 0.48 s but must exist by 0.58 s,
        // at PivotMoto's position. The rider is shown at first and hidden by 0.68 s. The bike's
        // materials are the ones the Cor1 and Cor2 pickers edit, and its scripts are disabled by
        // about 1.9 s.
        C<ScriptDeSave>("DATA")._motoAtual = 2;
        Jogar("send Menu carregarGame\nwait 0.48");
        Assert.Null(Comandos.Achar("2(Clone)"));
        Jogar("wait 0.1");
        GameObject moto = Comandos.Achar("2(Clone)");
        Assert.Equal(Comandos.Achar("PivotMoto").transform.position, moto.transform.position);
        Assert.True(Ativo("Piloto"));
        Jogar("wait 0.1");
        Assert.False(Ativo("Piloto"));
        Jogar("wait 0.1");
        BikeControl bike = moto.GetComponent<BikeControl>();
        Assert.Same(bike._corMoto, C<ObjectColor>("Cor1").mt);
        Assert.Same(bike._corRoda, C<ObjectColor>("Cor2").mt);
        Assert.True(bike.enabled);
        Jogar("wait 1.1");
        Assert.False(bike.enabled);
        Assert.False(moto.GetComponent<Painel>().enabled);
    }

    [Fact]
    public void Job06_MountDismountAndRestart()
    {
        EntrarNoJogo();
        Assert.False(Ativo("Subir"));
        // Mounting hides Player, swaps CanvasPlayer for CanvasMoto, enables the bike scripts and
        // moves the phone under Suporte.
        Montar();
        Assert.False(Ativo("Player"));
        Assert.True(Ativo("Piloto") && Ativo("CanvasMoto") && !Ativo("CanvasPlayer"));
        Assert.True(C<BikeControl>("0(Clone)").enabled && C<Painel>("0(Clone)").enabled);
        Assert.Same(Comandos.Achar("Suporte").transform, Comandos.Achar("Celular").transform.parent);

        Jogar("send ControleMoto BikeAccelForward 1\nwait 2\nclick Descer");
        // The rider's position is read at the moment Descer is clicked. Within 0.6 s, Player must
        // stand 1.5 lower in x with the same z, to three decimals, and the phone must be back
        // under CelPlayer.
        Vector3 piloto = Comandos.Achar("Piloto").transform.position;
        Jogar("wait 0.6");
        Assert.True(Ativo("Player") && !Ativo("Piloto") && Ativo("CanvasPlayer"));
        Assert.Equal(piloto.x - 1.5f, Comandos.Achar("Player").transform.position.x, 3);
        Assert.Equal(piloto.z, Comandos.Achar("Player").transform.position.z, 3);
        Assert.False(C<BikeControl>("0(Clone)").enabled);
        Assert.Same(Comandos.Achar("CelPlayer").transform, Comandos.Achar("Celular").transform.parent);

        // Restart puts the bike at (0, 0, -20) immediately, without any wait.
        Jogar("send Player Restart");
        Assert.Equal(new Vector3(0, 0, -20), Comandos.Achar("0(Clone)").transform.position);
    }

    [Fact]
    public void Job07_RidingMovesTurnsLiftsAndACrashCostsLifeOnce()
    {
        EntrarNoJogo();
        Montar();
        BikeControl bike = C<BikeControl>("0(Clone)");
        // Two seconds of full throttle with steering must reach speed 40, rounded to whole units,
        // in gear 3, and turn the yaw away from zero. BikeShift then sets wheelie to 50, and
        // Rasparabeta raises it to 70.
        Jogar("send ControleMoto BikeAccelForward 1\nsend ControleMoto BikeSteer 1\nwait 2");
        Assert.Equal(40, bike.speed, 0);
        Assert.Equal(3, bike.currentGear);
        Assert.NotEqual(0, bike.transform.eulerAngles.y);
        Jogar("send ControleMoto BikeShift true\nwait 1");
        Assert.Equal(50, bike.wheelie);
        Jogar("send ControleMoto Rasparabeta true\nwait 1");
        Assert.Equal(70, bike.wheelie);

        Vida_Player vida = C<Vida_Player>("StatusPlayer");
        float antes = vida.VidaAtual;
        // Throttle is released before the hit on Parede, and the life lost over the following
        // second must lie between 5 and 19.
        Jogar("send ControleMoto BikeAccelForward 0\nhit 0(Clone) Parede\nwait 1");
        Assert.True(bike.crash);
        Assert.InRange(antes - vida.VidaAtual, 5, 19);
    }

    [Fact]
    public void Job08_DashboardShowsSpeedGearAndNeedles()
    {
        EntrarNoJogo();
        Montar();
        Jogar("send ControleMoto BikeAccelForward 1\nwait 1.5");
        BikeControl bike = C<BikeControl>("0(Clone)");
        // The speed label shows the speed truncated to an integer, and the gear reads 2 after 1.5
        // s. Needle angles count down from 360: speed 30 gives 360 - 30 * 1.5 = 315 degrees, and
        // 4000 rpm gives 360 - 4000 / 20 = 160, each to one decimal.
        Assert.Equal(((int)bike.speed).ToString(), C<Text>("Velo").text);
        Assert.Equal("2", C<Text>("GearText").text);
        Assert.Equal(360 - bike.speed * 1.5f, Comandos.Achar("PonteiroVelo").transform.localEulerAngles.z, 1);
        Assert.Equal(360 - bike.motorRPM / 20, Comandos.Achar("PonteiroGiro").transform.localEulerAngles.z, 1);
    }

    [Fact]
    public void Job09_LightsSwitchHeadlightBlinkersAndHazard()
    {
        EntrarNoJogo();
        Montar();
        Luzes luzes = C<Luzes>("0(Clone)");
        // After 0.7 s the headlight has _EMISSION on and both right blinkers are lit. Hazard then
        // turns the right blinker off. Sending LigarAlerta and LigarFarol again turns both
        // emissions off, so each of these messages toggles.
        Jogar("send ControleMoto LigarFarol\nsend ControleMoto LigarSetaDir\nwait 0.7");
        Assert.True(luzes.Farol.IsKeywordEnabled("_EMISSION"));
        Assert.True(Ativo("PiscaDir1") && Ativo("PiscaDir2"));
        Assert.False(Ativo("PiscaEsq1"));
        Jogar("send ControleMoto LigarAlerta\nwait 0.7");
        Assert.False(Ativo("PiscaDir1"));
        Assert.True(luzes.LuzPiscaAlerta.IsKeywordEnabled("_EMISSION"));
        Jogar("send ControleMoto LigarAlerta\nsend ControleMoto LigarFarol\nwait 0.1");
        Assert.False(luzes.LuzPiscaAlerta.IsKeywordEnabled("_EMISSION"));
        Assert.False(luzes.Farol.IsKeywordEnabled("_EMISSION"));
    }

    [Fact]
    public void Job10_FuelRunsOutIsBoughtAndRefilledAtTheStation()
    {
        EntrarNoJogo();
        Montar();
        BikeCamera hud = C<BikeCamera>("ControleMoto");
        Combustivel combustivel = C<Combustivel>("0(Clone)");
        // Two hundred seconds of throttle must bring the HUD fuel value to 60 or more and the
        // bike's own counter above 300. The gauge's z angle must equal the HUD value, control must
        // be taken away, and AcabouGasolina must be shown.
        Jogar("send ControleMoto BikeAccelForward 1\nwait 200");
        Assert.True(hud._quantGasolina >= 60);
        Assert.True(combustivel._quantGasolina > 300);
        Assert.Equal(hud._quantGasolina, C<Image>("PonteiroGasolina").rectTransform.eulerAngles.z, 1);
        Assert.False(C<BikeControl>("0(Clone)").activeControl);
        Assert.True(Ativo("AcabouGasolina"));

        // Once stopped with the hand brake, buying fuel sets the HUD value to 40. Paying 42.9 at
        // the pump then moves it to 30, shows Litros: 10.00 and leaves 1000 - 50 - 42.9 = 907.1.
        Jogar("send ControleMoto BikeAccelForward 0\nsend ControleMoto BikeHandBrake true\nwait 4\nclick ComprarGasolina");
        Assert.Equal(40, hud._quantGasolina);
        Jogar("type QuantoAbastecer 42.9\nclick Abastecer");
        Assert.Equal(30, hud._quantGasolina, 3);
        Assert.Equal(1000 - 50 - 42.9f, C<ScriptDeSave>("DATA").valorDinheiro, 2);
        Assert.Equal("Litros: 10.00", C<Text>("Litros").text);
    }

    [Fact]
    public void Job11_ADeliveryPaysByItemAndEndsTheRun()
    {
        EntrarNoJogo();
        // Entering the pharmacy shows its contract. Accepting it, then leaving and re-entering,
        // brings up the delivery point, its icon and OlhoGrandeFarmacia, with the delivery placed
        // at one of the job's Destinos.
        Jogar("enter Player Farmacia");
        Assert.True(Ativo("ContratoFarmacia"));
        Jogar("click AceitarFarmacia\nwait 0.1\nleave Player Farmacia\nenter Player Farmacia");
        Assert.True(Ativo("Entrega") && Ativo("IconeEntrega") && Ativo("OlhoGrandeFarmacia"));
        Vector3 destino = Comandos.Achar("Entrega").transform.position;
        Assert.Contains(C<Trabalhos>("Farmacia").Destinos, d => d.position.Equals(destino));

        // The payment lies between 200 and 399 and is added to 1000 at once. save.json must
        // already contain the new balance, and the delivery point stays active at 0.1 s but is
        // hidden by 0.6 s.
        Jogar("enter Player Entrega\nclick Entregar\nwait 0.1");
        float pago = C<Entregas>("Entrega").QuantoPagar;
        Assert.InRange(pago, 200, 399);
        Assert.Equal(1000 + pago, C<ScriptDeSave>("DATA").valorDinheiro);
        Assert.Contains("" + (1000 + pago), File.ReadAllText(pasta + "/save.json"));
        Assert.False(Ativo("IconeEntrega"));
        Assert.True(Ativo("Entrega"));
        Jogar("wait 0.5");
        Assert.False(Ativo("Entrega"));
    }

    [Fact]
    public void Job12_WorkshopOpensCyclesMirrorsTogglesPartsAndPaints()
    {
        EntrarNoJogo();
        // Here the bike, not Player, opens the workshop; 1.1 s later its script, its canvas and
        // both colour pickers are active.
        Jogar("enter 0(Clone) Oficina\nwait 1.1");
        Assert.True(C<Oficina>("Oficina").enabled && Ativo("CanvasOficina") && Ativo("Cor1") && Ativo("Cor2"));
        // Two TrocarRigth messages step the right mirror from style 0 to style 2, ConfigRigth
        // folds it, and Frente and Rabeta each hide their part.
        Jogar("send Oficina TrocarRigth\nsend Oficina TrocarRigth");
        Assert.True(Ativo("RetrovisorDirEstilo2") && !Ativo("RetrovisorDirEstilo0"));
        Jogar("send Oficina ConfigRigth");
        Assert.True(Ativo("RetrovisorDirDobradoEstilo2") && !Ativo("RetrovisorDir"));
        Jogar("send Oficina Frente\nsend Oficina Rabeta");
        Assert.False(Ativo("Frente") || Ativo("Rabeta"));
        Jogar("click AzulCorpo\nclick VermelhoRoda");
        BikeControl bike = C<BikeControl>("0(Clone)");
        Assert.Equal(new Color(0, 0, 1, 1), bike._corMoto.color);
        Assert.Equal(Color.red, bike._corRoda.color);

        // Leaving the workshop disables its script and hides its canvas, Cor1 and Ads, while Ads2
        // is shown.
        Jogar("leave 0(Clone) Oficina");
        Assert.False(C<Oficina>("Oficina").enabled || Ativo("CanvasOficina") || Ativo("Cor1") || Ativo("Ads"));
        Assert.True(Ativo("Ads2"));

        // After a fresh start, the BotaoCor image must change colour within one second.
        Comandos.Iniciar(pasta);
        Image cor = C<Image>("BotaoCor");
        Color inicial = cor.color;
        Jogar("wait 1");
        Assert.NotEqual(inicial, cor.color);
    }

    [Fact]
    public void Job13_DoorsAndZones()
    {
        EntrarNoJogo();
        // The paid deposit costs 100, moves its door past z 3.9 within 5 s and disables
        // ColliderPago, which is enabled again 30.1 s after the click. The free deposit, entered
        // on the bike, opens the same door at no charge.
        Jogar("enter Player Deposito\nclick BotaoPago\nwait 5");
        Assert.Equal(900, C<ScriptDeSave>("DATA").valorDinheiro);
        Assert.True(Comandos.Achar("PortaDeposito").transform.position.z > 3.9f);
        Assert.False(C<Collider>("ColliderPago").enabled);
        Jogar("wait 25.1");
        Assert.True(C<Collider>("ColliderPago").enabled);
        Jogar("enter 0(Clone) DepositoFree\nclick BotaoFree\nwait 5");
        Assert.True(Comandos.Achar("PortaDeposito").transform.position.z > 3.9f);
        Assert.Equal(900, C<ScriptDeSave>("DATA").valorDinheiro);

        // The garage door opens past z -16.5 while Player is inside and closes below -19.5 after
        // Player leaves; Parede entering ColliderGaragem is enough to show BotaoGaragem.
        Jogar("enter Player Garagem\nwait 5");
        Assert.True(Comandos.Achar("PortaGaragem").transform.position.z > -16.5f);
        Jogar("leave Player Garagem\nwait 5");
        Assert.True(Comandos.Achar("PortaGaragem").transform.position.z < -19.5f);
        Jogar("enter Parede ColliderGaragem");
        Assert.True(Ativo("BotaoGaragem"));
        // The radio stays enabled while either Player or the bike is in ZonaOtimizacao, and it
        // turns off only once both have left.
        Jogar("enter Player ZonaOtimizacao");
        Assert.True(C<AudioSource>("Radio").enabled);
        Jogar("enter 0(Clone) ZonaOtimizacao\nleave Player ZonaOtimizacao");
        Assert.True(C<AudioSource>("Radio").enabled);
        Jogar("leave 0(Clone) ZonaOtimizacao");
        Assert.False(C<AudioSource>("Radio").enabled);
    }

    [Fact]
    public void Job14_HungerRunningFallAndDeath()
    {
        EntrarNoJogo();
        Vida_Player vida = C<Vida_Player>("StatusPlayer");
        float fome = vida.FomeAtual;
        // Ten seconds of running lowers hunger by 5 and keeps thirst equal to hunger, and the
        // stamina bar's fill equals stamina / 100.
        Jogar("axis Run 1\nwait 10");
        Assert.Equal(fome - 5, vida.FomeAtual, 1);
        Assert.Equal(vida.SedeAtual, vida.FomeAtual);
        Assert.Equal(vida.EstaminaAtual / 100, C<Image>("BarraEstamina").fillAmount, 3);
        var andar = C<UnityStandardAssets.Characters.FirstPerson.FirstPersonController>("Player");
        // Each loop waits in 0.1 s steps for up to 30 s: first for the run speed to drop from 10
        // to 5, then for it to change again. At that point stamina must lie between 13 and 16.
        for (int i = 0; i < 300 && andar.m_RunSpeed == 10; i++) Jogar("wait 0.1");
        Assert.Equal(5, andar.m_RunSpeed);
        for (int i = 0; i < 300 && andar.m_RunSpeed == 5; i++) Jogar("wait 0.1");
        Assert.InRange(vida.EstaminaAtual, 13, 16);

        Montar();
        // With life at 1, a crash shows PainelMorte with Player back on foot and life reset to
        // 100, and Reviver then takes 100 from a balance of 2000.
        vida.VidaAtual = 1;
        Jogar("send ControleMoto BikeAccelForward 1\nwait 2\nhit 0(Clone) Parede\nwait 0.1");
        Assert.True(Ativo("Player") && Ativo("PainelMorte"));
        Assert.Equal(100, vida.VidaAtual);
        C<ScriptDeSave>("DATA").valorDinheiro = 2000;
        Jogar("click Reviver");
        Assert.Equal(1900, C<ScriptDeSave>("DATA").valorDinheiro);
    }

    [Fact]
    public void Job15_TheDayWrapsAndSleepAddsTwelveHours()
    {
        Jogar("send Menu carregarGame\nwait 0.1");
        DayNightController ceu = C<DayNightController>("Ceu");
        // BotaoDormir stays hidden on the first entry and is shown on an entry 10 s later.
        Jogar("enter Player Cama");
        Assert.False(Ativo("BotaoDormir"));
        Jogar("leave Player Cama\nwait 10\nenter Player Cama");
        Assert.True(Ativo("BotaoDormir"));
        float hora = ceu.currentTime;
        // The bed's Dormindo flag is still set at 4.9 s and cleared by 5.1 s. By then the clock
        // must have gained 12 hours plus 5.1 s at 24 hours per 120 s, so 13.0 becomes (13 + 12 +
        // 1.02) % 24 = 2.02.
        Jogar("click BotaoDormir\nwait 4.9");
        Assert.True(C<Animator>("Cama").GetBool("Dormindo"));
        Jogar("wait 0.2");
        Assert.False(C<Animator>("Cama").GetBool("Dormindo"));
        Assert.Equal((hora + 12 + 5.1f * 24 / 120) % 24, ceu.currentTime, 1);
        Assert.InRange(ceu.currentTime, 0, 24);
    }

    [Fact]
    public void Job16_TheWheelSpinsForATokenAndPaysWhereItStops()
    {
        Jogar("send Menu carregarCassino\nwait 0.1");
        Casino casino = C<Casino>("Roleta");
        // The first Play takes one token, leaving 2, and starts the spin; a second Play during the
        // spin takes no token.
        Jogar("click Play\nwait 0.1");
        Assert.Equal(2, casino.fichas);
        Assert.True(casino.rodar);
        Jogar("click Play\nwait 0.1");
        Assert.Equal(2, casino.fichas);
        // After 20 s the wheel has stopped with no prize pending. The Fichas label shows the count
        // after a space, and Assistir is shown exactly when no tokens remain. The balance must not
        // fall below 1000.
        Jogar("wait 20");
        Assert.False(casino.rodar || casino.premio);
        Assert.Equal(" " + casino.fichas, C<Text>("Fichas").text);
        Assert.Equal(casino.fichas == 0, Ativo("Assistir"));
        Assert.True(C<ScriptDeSave>("DATA").valorDinheiro >= 1000);
    }

    [Fact]
    public void Job17_DealershipBrowsesBuysUsesAndRemembersPrices()
    {
        // With 6000, the dealership opens on model 0 with Usar shown instead of Comprar. Model 1
        // costs 5000.00, and buying it leaves 1000 and selects it as the current bike.
        C<ScriptDeSave>("DATA").valorDinheiro = 6000;
        Jogar("send Menu carregarConcessionaria\nwait 0.4");
        Assert.True(Ativo("Modelo0") && Ativo("Usar") && !Ativo("Comprar"));
        Jogar("click Direita\nwait 0.1");
        Assert.True(Ativo("Modelo1") && !Ativo("Modelo0"));
        Assert.Equal(5000.ToString("f2"), C<Text>("Preco").text);
        Jogar("click Comprar\nwait 0.1");
        ScriptDeSave save = C<ScriptDeSave>("DATA");
        Assert.Equal(1000, save.valorDinheiro);
        Assert.Equal(1, save._motoAtual);
        Assert.True(Ativo("Usar"));
        // Going back to model 0 and pressing Usar selects it again.
        Jogar("click Esquerda\nwait 0.1\nclick Usar");
        Assert.Equal(0, save._motoAtual);

        // After a fresh start, the price stored for the bought model 1 reads 0, and the balance of
        // 1000 has been kept.
        Comandos.Iniciar(pasta);
        Jogar("send Menu carregarConcessionaria\nwait 0.4");
        Assert.Equal(0, C<Concessionaria>("Concessionaria")._valores[1].valor);
        Assert.Equal(1000, C<ScriptDeSave>("DATA").valorDinheiro);
    }
}
