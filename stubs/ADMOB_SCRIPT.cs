// Stand-in for the AdMob ad service, not the service: no ad is loaded or shown, one line says
// that an interstitial ad would show.
using System;
using UnityEngine;

public class ADMOB_SCRIPT : MonoBehaviour
{
    public void Interstitial_Admob_jetzt()
    {
        Console.WriteLine("[Werbung] Hier würde eine Interstitial-Werbung gezeigt.");
    }
}
