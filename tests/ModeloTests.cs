/*
 * Checks the save component and the bike model directly, without the text commands, on objects
 * built fresh for each test. The save component writes the balance and current bike to save.json
 * in the test's folder, and a second instance reads them back. The bike is driven by setting its
 * input fields and advancing Loop by simulated seconds. Loop.Hit delivers a collision between two
 * objects.
 */
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The rules of the classes the build added: the save object and the bike's model.</summary>
public class ModeloTests : Partida
{
    [Fact]
    public void SaveObjectWritesBalanceAndBikeAndANewOneReadsThem()
    {
        // The balance goes 10 + 500 - 1000 = -490, so removing more than the balance is accepted
        // and leaves it negative.
        ScriptDeSave save = new GameObject("A").AddComponent<ScriptDeSave>();
        save.valorDinheiro = 10;
        save.adicionarDinheiro(500);
        save.removerDinheiro(1000);
        save._motoAtual = 2;
        save.Save();

        // The second instance has not been told to load; after one step it holds the saved values,
        // which shows it reads the file by itself.
        ScriptDeSave outro = new GameObject("B").AddComponent<ScriptDeSave>();
        Loop.Run(Loop.Step);
        Assert.Equal(-490, outro.valorDinheiro);
        Assert.Equal(2, outro._motoAtual);
        // With the file deleted, a reload keeps the value already in memory rather than resetting
        // it.
        File.Delete(pasta + "/save.json");
        outro.valorDinheiro = 7;
        outro.DadosdoGame();
        Assert.Equal(7, outro.valorDinheiro);
    }

    /// <summary>
    /// The bike's settings need a camera transform, and it is parented to the bike so it follows
    /// the bike's transform.
    /// </summary>
    static BikeControl Moto()
    {
        GameObject g = new GameObject("Moto");
        BikeControl bike = g.AddComponent<BikeControl>();
        bike.bikeSetting.bikeCamera = new GameObject("Camera").transform;
        bike.bikeSetting.bikeCamera.parent = g.transform;
        return bike;
    }

    [Fact]
    public void ThrottleRaisesSpeedThroughTheGearsAndRollingOutEndsInNeutral()
    {
        BikeControl bike = Moto();
        Loop.Run(Loop.Step);
        Assert.True(bike.NeutralGear);
        bike.accelFwd = 1;
        int marcha = 0;
        // Six one-second runs at full throttle; the gear may stay the same or rise but never drops
        // while accelerating.
        for (int i = 0; i < 6; i++)
        {
            Loop.Run(1);
            Assert.True(bike.currentGear >= marcha);
            marcha = bike.currentGear;
        }
        Assert.Equal(120, bike.speed, 1);
        Assert.Equal(5, bike.currentGear);
        Assert.False(bike.NeutralGear);
        Assert.True(bike.transform.position.z > 50);

        // Two seconds of braking with no throttle bring it to rest, and at rest the engine returns
        // to neutral and idle RPM.
        bike.accelFwd = 0;
        bike.brake = true;
        Loop.Run(2);
        Assert.Equal(0, bike.speed);
        Assert.True(bike.NeutralGear);
        Assert.Equal(bike.bikeSetting.idleRPM, bike.motorRPM);
    }

    [Fact]
    public void BrakeStickBacksUpSlowlyInGearZeroWithPositiveSpeed()
    {
        BikeControl bike = Moto();
        // Reversing stays in gear 0 with positive speed capped at maxSpeedRe, and the position
        // moves toward negative z.
        bike.accelBack = 1;
        Loop.Run(5);
        Assert.Equal(bike.bikeSetting.maxSpeedRe, bike.speed, 1);
        Assert.Equal(0, bike.currentGear);
        Assert.False(bike.NeutralGear);
        Assert.True(bike.transform.position.z < 0);
    }

    [Fact]
    public void OutOfFuelNothingAccelerates()
    {
        BikeControl bike = Moto();
        // With control off, neither throttle direction changes the speed.
        bike.activeControl = false;
        bike.accelFwd = 1;
        Loop.Run(1);
        bike.accelFwd = 0;
        bike.accelBack = 1;
        Loop.Run(1);
        Assert.Equal(0, bike.speed);
    }

    [Fact]
    public void AHitAt20OrMoreCrashesAndStopsTheBikeUntilItMovesOff()
    {
        BikeControl bike = Moto();
        GameObject parede = new GameObject("Parede");
        parede.AddComponent<Collider>();
        bike.gameObject.AddComponent<Collider>();
        bike.accelFwd = 1;
        // After half a second the speed is still under 20, so the hit does not crash; one more
        // second brings it over 20.
        Loop.Run(0.5f);
        Loop.Hit(bike.gameObject, parede);
        Assert.False(bike.crash);

        Loop.Run(1);
        Loop.Hit(bike.gameObject, parede);
        Assert.True(bike.crash);
        Assert.Equal(0, bike.speed);
        // The crash clears half a second after the bike starts moving again.
        Loop.Run(0.5f);
        Assert.False(bike.crash);
    }
}
