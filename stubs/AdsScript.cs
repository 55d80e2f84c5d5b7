// Stand-in for the ad service: no ad is fetched or shown, the call is only logged.
using UnityEngine;

public class AdsScript : MonoBehaviour
{
    public void ShowInterstitial()
    {
        Debug.Log("Interstitial ad shown");
    }
}
