// Stand-in for the AdMob plug-in's script (ad service, not rebuilt): loading marks an
// interstitial as ready; showing shows a ready one (prints it) and clears it, or prints that
// none was ready.
using UnityEngine;

public class admob_script : MonoBehaviour
{
	private bool interstitialReady;

	void StartLoadingIntersitialAd()
	{
		if (!interstitialReady)
			Debug.Log("AdMob: interstitial loaded");
		interstitialReady = true;
	}

	void ShowIntersitialAd()
	{
		Debug.Log(interstitialReady ? "AdMob: showing interstitial" : "AdMob: showing nothing, no interstitial ready");
		interstitialReady = false;
	}
}
