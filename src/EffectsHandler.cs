using UnityEngine;

public class EffectsHandler : MonoBehaviour
{
    public GameObject[] rainEffects;                                        //The different rainning effect prefabs.
    public GameObject[] fireRainEffects;                                    //The different fire rainning effect prefabs.
    public DigitalRuby.ThunderAndLightning.ThunderAndLightningScript thunderAndLightening;  //The thunderAndLightening script.
    public float firstRainTime;                                             //The time in minutes to the first time it rains.
    public float otherRainTime;                                             //The time in minutes to the second time it rains and so on.
    public float rainDuration;                                              //The time in minutes to it rains.
    public float firstFireRainTime;                                         //The time in minutes to the first time it fire rains.
    public float otherFireRainTime;                                         //The time in minutes to the second time it fire rains and so on.
    public float fireRainDuration;                                          //The time in minutes to it fires rains.

    /// <summary>
    /// Kept so RemoveRain disables the same effect AddRain enabled; a later AddRain overwrites it.
    /// </summary>
    private int rainEffectIndex;                                            //The index of the rain effect splaying from the array.
    private int fireRainEffectIndex;                                        //The index of the fire rain effect splaying from the array.


    private void Start()       //At start.
    {
        // Method names are passed as strings, so renaming AddRain or AddFireRain stops these calls
        // without a compile error. Minutes become seconds, e.g. 2 minutes gives a first call after
        // 120 s.
        InvokeRepeating("AddRain", firstRainTime * 60, otherRainTime * 60);           //Repeats every x minutes.
        InvokeRepeating("AddFireRain", firstFireRainTime * 60, otherFireRainTime * 60);           //Repeats every x minutes.
    }


    void OnDestroy ()                                                   //This function is called when the object is destroyed.
    {
        // With no argument this stops every pending Invoke and InvokeRepeating on this component,
        // lightning included.
        CancelInvoke();                                                 //Disables methods invocated.
    }


    private void AddRain ()                                             //Method to add rain.
    {
        Invoke("RemoveRain", rainDuration * 60);                        //Apply function to start the removal of rain.
        // First strike comes 5 s after rain starts, then every 5 s until RemoveRain cancels it.
        InvokeRepeating("AddLightening", 5f, 5f);                       //Repeats every x time.

        // The integer Random.Range excludes the upper bound, giving 0 to Length - 1, so the array
        // needs at least one element.
        rainEffectIndex = Random.Range(0, rainEffects.Length);          //Gets new rain effect index.
        rainEffects[rainEffectIndex].SetActive(true);                         //Apply rain effect.
    }


    private void AddFireRain ()                                         //Method to add fire rain.
    {
        Invoke("RemoveFireRain", fireRainDuration * 60);                //Apply function to start the removal of fire rain.

        fireRainEffectIndex = Random.Range(0, fireRainEffects.Length);  //Gets new fire rain effect index.
        fireRainEffects[fireRainEffectIndex].SetActive(true);                         //Apply fire rain effect.
    }


    private void RemoveRain ()                                          //Method to remove rain.
    {
        // Without this, lightning keeps repeating after the rain effect is off.
        CancelInvoke("AddLightening");                                  //Stop repeating thunder.

        rainEffects[rainEffectIndex].SetActive(false);                        //Disable effect.
    }


    private void RemoveFireRain()                                       //Method to remove fire rain.
    {
        CancelInvoke("RemoveFireRain");                                 //Cancel pending fire rain removals.

        fireRainEffects[fireRainEffectIndex].SetActive(false);                //Disable effect.
    }


    private void AddLightening ()                                       //Method to add lightening.
    {   
        thunderAndLightening.CallIntenseLightning();                    //Call intense lightening.
    }
}
