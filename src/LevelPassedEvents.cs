/*
 * Handles the level-passed buttons. Each one shows an interstitial ad and restores the time scale
 * to 1 before loading a scene. Time.timeScale is global, so a paused value would otherwise carry
 * into the next scene.
 */
using UnityEngine;

public class LevelPassedEvents : MonoBehaviour
{
	public void OnClick (dfControl control, dfMouseEventArgs mouseEvent)
	{
		GameObject.Find ("AudioManager").GetComponent<AudioSource> ().Play ();
		if (control.name == "MenuButton") {
			AdmobAd.Instance ().LoadInterstitialAd (false);
            AdmobAd.Instance ().ShowInterstitialAd ();
			Time.timeScale = 1f;
			Application.LoadLevel ("MainMenu");	
		}
		if (control.name == "RestartButton") {
			AdmobAd.Instance ().LoadInterstitialAd (false);
            AdmobAd.Instance ().ShowInterstitialAd ();
			Time.timeScale = 1f;
			// Statics keep their values across a scene reload, so restart clears the hit counters
			// and the shot flag by hand.
			Hit_Max.hitcount = 0;
			Hit_Volvo.hitcount = 0;
			Gun.hasShot = false;
			Application.LoadLevel (Application.loadedLevel);
		}
		if (control.name == "NextLevelButton") {
			AdmobAd.Instance ().LoadInterstitialAd (false);
            AdmobAd.Instance ().ShowInterstitialAd ();
			Time.timeScale = 1f;
			Application.LoadLevel ("MainMenu");
			// The scene switch completes after this handler returns, so MainMenuPanel.Start sees
			// the flag and opens mission selection.
			Missionsmanager.missionPassed = true;
		}
	}
}
