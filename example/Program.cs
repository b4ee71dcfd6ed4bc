// The start, playing the engine's part: args are the six times in minutes, in the fields' order, then the minutes to run.
using UnityEngine;

float[] minutes = System.Array.ConvertAll(args, float.Parse);
EffectsHandler handler = new EffectsHandler
{
    rainEffects = new[] { new GameObject("Rain"), new GameObject("Storm") },
    fireRainEffects = new[] { new GameObject("FireRain"), new GameObject("Embers") },
    thunderAndLightening = new DigitalRuby.ThunderAndLightning.ThunderAndLightningScript(),
    firstRainTime = minutes[0], otherRainTime = minutes[1], rainDuration = minutes[2],
    firstFireRainTime = minutes[3], otherFireRainTime = minutes[4], fireRainDuration = minutes[5],
};
handler.SendMessage("Start");
Time.Advance(minutes[6] * 60);
handler.SendMessage("OnDestroy");
System.Console.WriteLine($"{Time.time}s: destroyed");
Time.Advance(minutes[6] * 60);
