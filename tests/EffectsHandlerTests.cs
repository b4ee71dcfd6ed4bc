/*
 * Each test builds an EffectsHandler with fixed rain and fire-rain objects, starts it, then steps
 * the stub clock in seconds and checks which objects are active and how many lightning lines were
 * printed. Start takes minutes, so Advance spans are multiples of 60.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class EffectsHandlerTests
{
    private readonly GameObject[] rain = { new GameObject("Rain"), new GameObject("Storm") };
    private readonly GameObject[] fireRain = { new GameObject("FireRain"), new GameObject("Embers") };
    private readonly StringWriter output = new StringWriter();

    //Joined as the example joins it; times in minutes, in the fields' order.
    private EffectsHandler Start(float firstRain, float otherRain, float rainDuration, float firstFireRain, float otherFireRain, float fireRainDuration)
    {
        // All stub printing lands in output, which lightning counts and the after-destroy check
        // read.
        Console.SetOut(output);
        EffectsHandler handler = new EffectsHandler
        {
            rainEffects = rain, fireRainEffects = fireRain,
            thunderAndLightening = new DigitalRuby.ThunderAndLightning.ThunderAndLightningScript(),
            firstRainTime = firstRain, otherRainTime = otherRain, rainDuration = rainDuration,
            firstFireRainTime = firstFireRain, otherFireRainTime = otherFireRain, fireRainDuration = fireRainDuration,
        };
        handler.SendMessage("Start");
        return handler;
    }

    /// <summary>
    /// Splitting on the phrase yields one more piece than there are occurrences.
    /// </summary>
    private int Lightnings() => output.ToString().Split("intense lightning").Length - 1;

    [Fact]
    public void RainComesWithLightningEveryFiveSecondsAndGoesWithIt()
    {
        // Rain first at 60 s for one minute; the test expects 11 lightnings then, none in the next
        // minute, and rain again at 240 s.
        EffectsHandler handler = Start(1, 3, 1, 100, 100, 1);
        Time.Advance(59);
        Assert.DoesNotContain(rain, r => r.activeSelf);
        Time.Advance(1);
        Assert.Single(rain, r => r.activeSelf);
        Time.Advance(60);
        Assert.DoesNotContain(rain, r => r.activeSelf);
        Assert.Equal(11, Lightnings());
        Time.Advance(60);
        Assert.Equal(11, Lightnings());
        Time.Advance(60);
        Assert.Single(rain, r => r.activeSelf);
        handler.SendMessage("OnDestroy");
    }

    [Fact]
    public void FireRainComesAndGoesAtItsTimes()
    {
        // Fire rain is expected on at 120 s, off by 180 s, and on again at 300 s, with no
        // lightning.
        EffectsHandler handler = Start(100, 100, 1, 2, 3, 1);
        Time.Advance(120);
        Assert.Single(fireRain, r => r.activeSelf);
        Time.Advance(60);
        Assert.DoesNotContain(fireRain, r => r.activeSelf);
        Time.Advance(120);
        Assert.Single(fireRain, r => r.activeSelf);
        Assert.Equal(0, Lightnings());
        handler.SendMessage("OnDestroy");
    }

    [Fact]
    public void NothingHappensAfterDestroy()
    {
        EffectsHandler handler = Start(1, 1, 0.5f, 1, 1, 0.5f);
        Time.Advance(62);
        handler.SendMessage("OnDestroy");
        // Clearing drops everything before destroy, so any later printing fails the empty-string
        // check.
        output.GetStringBuilder().Clear();
        Time.Advance(600);
        Assert.Equal("", output.ToString());
    }
}
