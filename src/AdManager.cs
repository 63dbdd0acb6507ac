/*
 * Keeps one ad object alive across scene loads: the first instance initializes the AppLovin SDK
 * and preloads an interstitial, and later copies destroy themselves.
 */
using UnityEngine;
using UnityEngine.UI;

public class AdManager : MonoBehaviour {
    public static AdManager instance;

    private void Start () {
        if (instance == null) {
            instance = this;
        } else {
            Destroy (gameObject);
            return;
        }

        DontDestroyOnLoad (gameObject);
        AppLovin.InitializeSdk ();
        AppLovin.PreloadInterstitial ();
    }

    internal void RequestInterstitial () {
        AppLovin.PreloadInterstitial ();
    }

    internal void ShowInterstitial () {
        // Invoke finds the method by its name string, so renaming ShowInterstitialAd silently
        // stops the ad from showing.
        Invoke ("ShowInterstitialAd", 1f);
    }
    void ShowInterstitialAd () {
        AppLovin.ShowInterstitial ();
    }
}
