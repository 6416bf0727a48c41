/*
 * Checks game rules through whole scenes driven by text commands, using the state each test starts
 * from. Jogar fails on any refusal output, so steps that must be refused call Comandos.Executar
 * directly and look for "can't". Values are then read from components found by object name.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The branches the jobs rest on, where a job test does not already take them.</summary>
public class RegrasTests : Partida
{
    [Fact]
    public void StationRefusesWithoutMoneyWhenFullAndBeyondTheTank()
    {
        EntrarNoJogo();
        Text erros = C<Text>("Erros");
        // The balance is 1000, so 1000.01 is refused for money. 410 exceeds the tank's room, while
        // 386.1 fills it exactly and clears the error. After that, even 1 litre is refused as
        // full.
        Jogar("type QuantoAbastecer 1000.01\nclick Abastecer");
        Assert.Equal("Dinheiro Insuficiente!", erros.text);
        Jogar("type QuantoAbastecer 410\nclick Abastecer");
        Assert.Equal("Muitos Litros para Tanque!", erros.text);
        Jogar("type QuantoAbastecer 386.1\nclick Abastecer");
        Assert.Equal("", erros.text);
        Jogar("type QuantoAbastecer 1\nclick Abastecer");
        Assert.Equal("Tanque Cheio Patrao!", erros.text);
        // Only the accepted fill charged the balance, at one unit per litre.
        Assert.Equal(1000 - 386.1f, C<ScriptDeSave>("DATA").valorDinheiro, 2);
    }

    [Fact]
    public void WheelSectorsGiveATokenMoneyNothingOrTakeEveryToken()
    {
        Jogar("send Menu carregarCassino\nwait 0.1");
        Casino casino = C<Casino>("Roleta");
        ScriptDeSave save = C<ScriptDeSave>("DATA");
        // Each row sets the wheel's angle and raises premio, then waits briefly for the prize to
        // apply. The expected columns are cumulative: 150 adds 1000, 120 adds nothing, 330 adds
        // 80, and 90 takes every token.
        float[] angulos = { 15.75f, 150, 120, 330, 90 };
        int[] fichas = { 4, 4, 4, 4, 0 };
        float[] dinheiro = { 1000, 2000, 2000, 2080, 2080 };
        for (int i = 0; i < angulos.Length; i++)
        {
            casino.transform.localEulerAngles = new Vector3(0, 0, angulos[i]);
            casino.premio = true;
            Jogar("wait 0.02");
            Assert.Equal(fichas[i], casino.fichas);
            Assert.Equal(dinheiro[i], save.valorDinheiro);
        }
        // The winnings are already written to the save file, without an explicit save step.
        Assert.Contains("2080", System.IO.File.ReadAllText(pasta + "/save.json"));
        // With no tokens left, Play does not spin the wheel and shows Assistir instead.
        Jogar("wait 0.1\nclick Play\nwait 0.1");
        Assert.False(casino.rodar);
        Assert.True(Ativo("Assistir"));
    }

    [Fact]
    public void DealershipArrowsStopAtEachEndAndABikeTooDearIsNotSold()
    {
        Jogar("send Menu carregarConcessionaria\nwait 0.4");
        // The first bike is shown at the start, so the left arrow is refused. Two right clicks
        // reach the last bike, where the right arrow is refused.
        Assert.Contains("can't", Comandos.Executar("click Esquerda"));
        Jogar("click Direita\nwait 0.1\nclick Direita\nwait 0.1");
        Assert.Contains("can't", Comandos.Executar("click Direita"));
        // The third bike costs 12000 against a balance of 1000, so neither the balance nor the
        // current bike changes.
        Jogar("click Comprar\nwait 0.1");
        Assert.Equal(1000, C<ScriptDeSave>("DATA").valorDinheiro);
        Assert.Equal(0, C<ScriptDeSave>("DATA")._motoAtual);
        Assert.Equal(12000, C<Concessionaria>("Concessionaria")._valores[2].valor);
        Assert.True(Ativo("Comprar"));
    }

    [Fact]
    public void DashboardShowsNeutralReverseAndGearInBothGearboxes()
    {
        EntrarNoJogo();
        Montar();
        BikeControl bike = C<BikeControl>("0(Clone)");
        Text marcha = C<Text>("GearText");
        // Each gearbox mode runs the same sequence: rest gives a white N, reversing gives a red R,
        // and pulling away from rest gives a green 1.
        foreach (bool automatico in new[] { true, false })
        {
            bike.bikeSetting.automaticGear = automatico;
            Jogar("send ControleMoto BikeHandBrake true\nwait 6\nsend ControleMoto BikeHandBrake false");
            Assert.Equal("N", marcha.text);
            Assert.Equal(Color.white, marcha.color);
            Jogar("send ControleMoto BikeAccelBack 1\nwait 1");
            Assert.Equal("R", marcha.text);
            Assert.Equal(Color.red, marcha.color);
            Jogar("send ControleMoto BikeAccelBack 0\nsend ControleMoto BikeHandBrake true\nwait 1\nsend ControleMoto BikeHandBrake false\nsend ControleMoto BikeAccelForward 1\nwait 1");
            Assert.Equal("1", marcha.text);
            Assert.Equal(Color.green, marcha.color);
            // Throttle is released so the next mode starts from rest.
            Jogar("send ControleMoto BikeAccelForward 0");
        }
    }

    [Fact]
    public void SticksTiltAndLookAxesDriveTheBikeAndItsCamera()
    {
        EntrarNoJogo();
        Montar();
        BikeControl bike = C<BikeControl>("0(Clone)");
        Transform camera = bike.bikeSetting.bikeCamera;
        Quaternion olhar = camera.localRotation;
        // In Acel mode, a full stick gives full throttle with the engine at its RPM limit and
        // corte set. Half stick clears corte.
        Jogar("send ControleMoto Acel_true\naxis moveV -1\nwait 0.1");
        Assert.Equal(1, bike.accelFwd);
        Assert.True(bike.corte);
        Assert.Equal(bike.bikeSetting.maxRPM, bike.motorRPM);
        // In Move mode, hor steers directly and a full ver sets shift.
        Jogar("axis moveV -0.5\nsend ControleMoto Move_true\naxis hor 0.5\naxis ver -1\nwait 0.1");
        Assert.False(bike.corte);
        Assert.Equal(0.5f, bike.steerAmount);
        Assert.True(bike.shift);
        // In Inclinacao mode, H steers instead and move_analogico is turned off.
        Jogar("send ControleMoto Move_Inclinacao\naxis H -0.25\nwait 0.1");
        Assert.Equal(-0.25f, bike.steerAmount);
        Assert.False(C<BikeCamera>("ControleMoto").move_analogico);

        // Free look rotates the camera, and turning it off restores the starting rotation.
        Jogar("send ControleMoto BikeContorl true\naxis XX 5\naxis YY 5\nwait 0.1");
        Assert.NotEqual(olhar, camera.localRotation);
        Jogar("send ControleMoto BikeContorl false\nwait 0.1");
        Assert.Equal(olhar, camera.localRotation);
        // Zoom toggles between the near and far offsets, so two presses return to the far one.
        Jogar("send ControleMoto Zoom\nwait 0.1");
        Assert.Equal(new Vector3(0, 1, -2), camera.localPosition);
        Jogar("send ControleMoto Zoom\nwait 0.1");
        Assert.Equal(new Vector3(0, 2, -4), camera.localPosition);
    }

    [Fact]
    public void OnlyOneBlinkerModeAtATime()
    {
        EntrarNoJogo();
        Montar();
        // Turning on the right blinker cancels the left, and 0.7 seconds lets the blink phase
        // show.
        Jogar("send ControleMoto LigarSetaEsq\nsend ControleMoto LigarSetaDir\nwait 0.7");
        Assert.True(Ativo("PiscaDir1"));
        Assert.False(Ativo("PiscaEsq1"));
        // A blinker turns off the hazard lights, whose emission keyword is then off.
        Jogar("send ControleMoto LigarAlerta\nsend ControleMoto LigarSetaEsq\nwait 0.7");
        Assert.True(Ativo("PiscaEsq1"));
        Assert.False(C<Luzes>("0(Clone)").LuzPiscaAlerta.IsKeywordEnabled("_EMISSION"));
    }

    [Fact]
    public void AFallUnderAlturaQuedaIsFreeAndAboveItCostsPerMetre()
    {
        EntrarNoJogo();
        Vida_Player vida = C<Vida_Player>("StatusPlayer");
        // A 3.9 m fall is free, but a 6 m fall costs all 6 metres at DanoPorMetro, not just the
        // excess. The bar shows life divided by 100.
        Jogar("put Player 2 3.9 0\nwait 2");
        Assert.Equal(100, vida.VidaAtual);
        Jogar("put Player 2 6 0\nwait 2");
        Assert.Equal(100 - 6 * vida.DanoPorMetro, vida.VidaAtual, 0);
        Assert.Equal(vida.VidaAtual / 100, C<Image>("BarraVida").fillAmount, 3);

        float antes = vida.VidaAtual;
        C<CharacterController>("Player").ground = -10;
        // With ground at -10, dropping from -8 is a 2 m fall and costs nothing.
        Jogar("put Player 2 -10 0\nwait 1\nput Player 2 -8 0\nwait 2");
        Assert.Equal(antes, vida.VidaAtual);
    }

    [Fact]
    public void HungerAtZeroCostsLifeEveryThreeSeconds()
    {
        EntrarNoJogo();
        Vida_Player vida = C<Vida_Player>("StatusPlayer");
        // Hunger reaches 0 and stays clamped there. Life is unchanged at 2.9 seconds and has lost
        // 0.5 by 3.1 seconds.
        vida.FomeAtual = 0.01f;
        Jogar("wait 2.9");
        Assert.Equal(100, vida.VidaAtual);
        Jogar("wait 0.2");
        Assert.Equal(99.5f, vida.VidaAtual, 3);
        Assert.Equal(0, vida.FomeAtual);
    }
}
