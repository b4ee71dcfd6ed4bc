// Stand-in for the Thunder and Lightning asset, a renderer: it prints each intense lightning instead of drawing it.
namespace DigitalRuby.ThunderAndLightning
{
    public class ThunderAndLightningScript
    {
        public void CallIntenseLightning() => System.Console.WriteLine($"{UnityEngine.Time.time}s: intense lightning");
    }
}
