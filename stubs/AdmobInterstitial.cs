// Stand-in for the ad plug-in's component on the "AdmobMIRETRAInterstitialObject" object. Ad
// services are not rebuilt: an interstitial asked for is logged, and nothing is shown.
using UnityEngine;

public class AdmobInterstitial : MonoBehaviour
{
    void initializeInterstitial()
    {
        Debug.Log("Interstitial asked for; no ad is shown");
    }
}
