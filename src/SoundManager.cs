using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the game's sounds. enginesSound has one engine a craft, in the order of
/// gameplayScript.spaceCrafts.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager instance;
    public AudioSource clickSound, planeSelectionLeftRightSound, planeBuySound, buyingExcuseSound, warningSound;
    public AudioSource planeStartingSound, planeStartingSound_afterRestart, hurdlesBGSound;
    public List<AudioSource> enginesSound;

    private void Awake()
    {
        instance = this;
    }
}
