// Stand-in for the AppLovin ads SDK, which is not served here: no ad network is reached, each call
// only writes one line to the console.
using System;

public static class AppLovin {
    public static void InitializeSdk () {
        Console.WriteLine ("AppLovin: SDK initialised");
    }
    public static void PreloadInterstitial () {
        Console.WriteLine ("AppLovin: interstitial preloaded");
    }
    public static void ShowInterstitial () {
        Console.WriteLine ("AppLovin: interstitial shown");
    }
}
