/*
 * Handles the level-failed buttons. Restart reloads the current scene after clearing the static
 * hit counters and the shot flag, and Menu loads MainMenu. Both show an interstitial and reset the
 * time scale to 1.
 */
using UnityEngine;

public class LevelfailedEvents : MonoBehaviour
{
	public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
		
		GameObject.Find ("AudioManager").GetComponent<AudioSource> ().Play ();
		
		if (control.name == "RestartButton"){

			AdmobAd.Instance().LoadInterstitialAd(false);
            AdmobAd.Instance().ShowInterstitialAd();

			Time.timeScale = 1f;
			Hit_Max.hitcount = 0;
			Hit_Volvo.hitcount = 0;
			Gun.hasShot = false;
			Application.LoadLevel(Application.loadedLevel);
		}
		
		if (control.name == "MenuButton"){

			AdmobAd.Instance().LoadInterstitialAd(false);
            AdmobAd.Instance().ShowInterstitialAd();

			Time.timeScale = 1f;
			Application.LoadLevel("MainMenu");
		}	
	}
}
